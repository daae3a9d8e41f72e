using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Decodes and builds receiver messages by name, following the protocol file
    /// (Protocols\Protocols.xml). The file holds one Protocol element per protocol; a protocol
    /// with a "base" attribute also uses the messages of its base. Output messages (receiver to
    /// host) list the fields after the message ID and sub ID; input messages (host to receiver)
    /// list every payload field, the message ID and sub ID first. Each field gives its name,
    /// datatype, size in bytes and scale (decoded value = raw value x scale); an input field also
    /// gives its default value. A text field with a "lengthField" attribute holds as many bytes as
    /// the field it names; any other text field takes the rest of the payload. A Repeat element
    /// stands for its fields "count" times, the names of the n-th copy ending in "_n" (numbered from
    /// 1, or from its "first" attribute). A message with a "prefix" attribute is text and decodes
    /// to the prefix followed by its text fields.
    /// Binary frames are A0 A2, the 15-bit payload length, the payload, the 15-bit checksum (sum
    /// of the payload bytes) and B0 B3, with every number big-endian. A decoded message is a
    /// "MID[,SID],field,field,..." line, as in .gps files.
    /// </summary>
    public class MsgFactory
    {
        public const string CANT_CONVERT = "Can't convert: ";

        /// <summary>
        /// The protocol of the receiver being talked to; raw frames are decoded with it.
        /// </summary>
        public string m_messageProtocol = "OSP";

        private class MessageDef
        {
            public int Id;
            public int SubId = -1;
            public string Name;
            public string Prefix;
            public List<OutputMsg> OutputFields = new List<OutputMsg>();
            public List<InputMsg> InputFields = new List<InputMsg>();
        }

        private class ProtocolDef
        {
            public string Name;
            public string Base;
            public List<MessageDef> Output = new List<MessageDef>();
            public List<MessageDef> Input = new List<MessageDef>();
        }

        private readonly List<ProtocolDef> _protocols = new List<ProtocolDef>();

        public MsgFactory(string protocolFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(protocolFile);
            foreach (XmlElement protocolNode in doc.DocumentElement.GetElementsByTagName("Protocol"))
            {
                ProtocolDef protocol = new ProtocolDef();
                protocol.Name = protocolNode.GetAttribute("name");
                protocol.Base = protocolNode.GetAttribute("base");
                foreach (XmlNode child in protocolNode.ChildNodes)
                {
                    if (child.Name == "Output" || child.Name == "Input")
                    {
                        bool isInput = (child.Name == "Input");
                        foreach (XmlElement messageNode in ((XmlElement)child).GetElementsByTagName("Message"))
                        {
                            MessageDef message = ReadMessage(messageNode, isInput);
                            (isInput ? protocol.Input : protocol.Output).Add(message);
                        }
                    }
                }
                _protocols.Add(protocol);
            }
        }

        private static MessageDef ReadMessage(XmlElement node, bool isInput)
        {
            MessageDef message = new MessageDef();
            message.Id = Convert.ToInt32(node.GetAttribute("id"), CultureInfo.InvariantCulture);
            if (node.HasAttribute("subID"))
            {
                message.SubId = Convert.ToInt32(node.GetAttribute("subID"), CultureInfo.InvariantCulture);
            }
            message.Name = node.GetAttribute("name");
            message.Prefix = node.HasAttribute("prefix") ? node.GetAttribute("prefix") : null;
            int fieldNumber = 0;
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                {
                    continue;
                }
                if (element.Name == "Field")
                {
                    AddField(message, element, string.Empty, isInput, ref fieldNumber);
                }
                else if (element.Name == "Repeat")
                {
                    // A group of fields that stands count times in a row; each copy's field names
                    // end in "_" and its number, from 1 or from the "first" attribute.
                    int count = Convert.ToInt32(element.GetAttribute("count"), CultureInfo.InvariantCulture);
                    int first = element.HasAttribute("first") ? Convert.ToInt32(element.GetAttribute("first"), CultureInfo.InvariantCulture) : 1;
                    for (int i = first; i < first + count; i++)
                    {
                        foreach (XmlElement fieldNode in element.GetElementsByTagName("Field"))
                        {
                            AddField(message, fieldNode, "_" + i.ToString(CultureInfo.InvariantCulture), isInput, ref fieldNumber);
                        }
                    }
                }
            }
            return message;
        }

        private static void AddField(MessageDef message, XmlElement fieldNode, string suffix, bool isInput, ref int fieldNumber)
        {
            fieldNumber++;
            string datatype = fieldNode.GetAttribute("datatype");
            int bytes = fieldNode.HasAttribute("bytes") ? Convert.ToInt32(fieldNode.GetAttribute("bytes"), CultureInfo.InvariantCulture) : GetSize(datatype);
            double scale = fieldNode.HasAttribute("scale") ? Convert.ToDouble(fieldNode.GetAttribute("scale"), CultureInfo.InvariantCulture) : 1;
            if (isInput)
            {
                InputMsg field = new InputMsg();
                field.messageID = message.Id;
                field.messageID_STR = message.Id.ToString();
                field.subID = message.SubId;
                field.messageName = message.Name;
                field.fieldNumber = fieldNumber;
                field.fieldName = fieldNode.GetAttribute("name") + suffix;
                field.bytes = bytes;
                field.datatype = datatype;
                field.units = fieldNode.GetAttribute("units");
                field.scale = scale;
                field.defaultValue = fieldNode.GetAttribute("default");
                field.savedValue = field.defaultValue;
                message.InputFields.Add(field);
            }
            else
            {
                OutputMsg field = new OutputMsg();
                field.messageID = message.Id;
                field.messageID_STR = message.Id.ToString();
                field.fieldNumber = fieldNumber;
                field.fieldName = fieldNode.GetAttribute("name") + suffix;
                field.bytes = bytes;
                field.datatype = datatype;
                field.units = fieldNode.GetAttribute("units");
                field.scale = scale;
                field.order = fieldNumber;
                field.referenceField = fieldNode.HasAttribute("lengthField") ? fieldNode.GetAttribute("lengthField") : null;
                message.OutputFields.Add(field);
            }
        }

        #region Lookup
        public ArrayList GetProtocols()
        {
            ArrayList names = new ArrayList();
            foreach (ProtocolDef protocol in _protocols)
            {
                names.Add(protocol.Name);
            }
            return names;
        }

        private ProtocolDef FindProtocol(string name)
        {
            foreach (ProtocolDef protocol in _protocols)
            {
                if (protocol.Name == name)
                {
                    return protocol;
                }
            }
            return null;
        }

        /// <summary>
        /// The first message of the protocol, or of its bases, that matches. A sub ID of 0 or
        /// below asks for a message without sub ID.
        /// </summary>
        private MessageDef FindMessage(string protocolName, bool isInput, Predicate<MessageDef> match)
        {
            ProtocolDef protocol = FindProtocol(protocolName);
            int depth = 0;
            while (protocol != null && depth++ < 10)
            {
                foreach (MessageDef message in (isInput ? protocol.Input : protocol.Output))
                {
                    if (match(message))
                    {
                        return message;
                    }
                }
                protocol = string.IsNullOrEmpty(protocol.Base) ? null : FindProtocol(protocol.Base);
            }
            return null;
        }

        private MessageDef FindMessage(string protocolName, bool isInput, int mid, int sid)
        {
            return FindMessage(protocolName, isInput, m => m.Id == mid && (m.SubId == sid || (m.SubId < 0 && sid <= 0)));
        }

        /// <summary>
        /// The message the payload carries: by ID and, where the message has one, sub ID.
        /// </summary>
        private MessageDef FindMessageForPayload(string protocolName, bool isInput, byte[] payload)
        {
            if (payload.Length == 0)
            {
                return null;
            }
            int mid = payload[0];
            int sid = payload.Length > 1 ? payload[1] : -1;
            MessageDef message = FindMessage(protocolName, isInput, m => m.Id == mid && m.SubId == sid);
            if (message == null)
            {
                message = FindMessage(protocolName, isInput, m => m.Id == mid && m.SubId < 0);
            }
            return message;
        }

        /// <summary>
        /// One entry (messageID, subID or -1, messageName) per input message of the protocol.
        /// </summary>
        public List<InputMsg> GetInputMessages(string protocolName)
        {
            List<InputMsg> messages = new List<InputMsg>();
            ProtocolDef protocol = FindProtocol(protocolName);
            int depth = 0;
            while (protocol != null && depth++ < 10)
            {
                foreach (MessageDef message in protocol.Input)
                {
                    InputMsg entry = new InputMsg();
                    entry.messageID = message.Id;
                    entry.messageID_STR = message.Id.ToString();
                    entry.subID = message.SubId;
                    entry.messageName = message.Name;
                    messages.Add(entry);
                }
                protocol = string.IsNullOrEmpty(protocol.Base) ? null : FindProtocol(protocol.Base);
            }
            return messages;
        }

        /// <summary>
        /// The fields (InputMsg) of the named input message, or of the one with this ID and sub
        /// ID when no message has the name; empty when there is none.
        /// </summary>
        public ArrayList GetInputMessageStructure(int mid, int sid, string messageName, string protocolName)
        {
            MessageDef message = FindMessage(protocolName, true, m => m.Name == messageName);
            if (message == null)
            {
                message = FindMessage(protocolName, true, mid, sid);
            }
            return message == null ? new ArrayList() : new ArrayList(message.InputFields);
        }

        /// <summary>
        /// Column captions of the decoded lines of an output message.
        /// </summary>
        public string GetMsgDefinitionHeader(int mid, int sid, string protocolName)
        {
            MessageDef message = FindMessage(protocolName, false, mid, sid);
            StringBuilder header = new StringBuilder("MID");
            if (message == null)
            {
                return header.ToString();
            }
            if (message.SubId >= 0)
            {
                header.Append(",SID");
            }
            foreach (OutputMsg field in message.OutputFields)
            {
                header.Append(",").Append(field.fieldName);
            }
            return header.ToString();
        }
        #endregion

        #region Decoding
        /// <summary>
        /// Decodes a frame (A0 A2 ... B0 B3, or a bare payload) of the current protocol into a
        /// "MID[,SID],fields" line. checksumOK tells whether the frame's checksum matched; a frame
        /// that came over HDLC carries no checksum of its own and always passes. A message the
        /// protocol does not define gives "Can't convert: " and the hex of the payload. The bytes of
        /// a logged line (see HelperFunctions.HexToByte) give that line back.
        /// </summary>
        public string ConvertRawToFields(byte[] frame, ref bool checksumOK, bool isHDLC = false)
        {
            // A logged line starts with a digit (its time): other bytes are not decoded as text.
            if (frame != null && frame.Length > 0 && frame[0] >= (byte)'0' && frame[0] <= (byte)'9')
            {
                string line = Encoding.UTF8.GetString(frame);
                if (SolraRel.Utilities.HelperFunctions.IsLoggedLine(line))
                {
                    return line;
                }
            }
            byte[] payload = GetPayload(frame, out checksumOK);
            if (isHDLC)
            {
                checksumOK = true;
            }
            MessageDef message = FindMessageForPayload(m_messageProtocol, false, payload);
            if (message == null && m_messageProtocol != "OSP")
            {
                message = FindMessageForPayload("OSP", false, payload);
            }
            if (message == null)
            {
                return CANT_CONVERT + ToHex(payload);
            }
            return FieldsToLine(message, DecodeOutput(message, payload));
        }

        /// <summary>
        /// Decodes a host-to-receiver frame (or payload) into a line of all its payload fields.
        /// </summary>
        public string ConvertInputRawToFields(byte[] frame)
        {
            bool checksumOK;
            byte[] payload = GetPayload(frame, out checksumOK);
            MessageDef message = FindMessageForPayload(m_messageProtocol, true, payload);
            if (message == null && m_messageProtocol != "OSP")
            {
                message = FindMessageForPayload("OSP", true, payload);
            }
            if (message == null)
            {
                return CANT_CONVERT + ToHex(payload);
            }
            StringBuilder line = new StringBuilder();
            foreach (OutputMsg field in DecodeFields(ToOutputFields(message.InputFields), payload, 0))
            {
                if (line.Length > 0)
                {
                    line.Append(",");
                }
                line.Append(field.decodeValue);
            }
            return line.ToString();
        }

        public string ConvertRawToFieldsForInput(byte[] frame)
        {
            return ConvertInputRawToFields(frame);
        }

        /// <summary>
        /// Decodes a frame (or payload) of the given protocol into field name -> OutputMsg
        /// (rawValue and decodeValue set), with "MID" and, for messages with one, "SID". An
        /// unknown message gives only those two.
        /// </summary>
        public Hashtable ConvertRawToHash(byte[] frame, string protocolName)
        {
            bool checksumOK;
            byte[] payload = GetPayload(frame, out checksumOK);
            Hashtable hash = new Hashtable();
            if (payload.Length == 0)
            {
                return hash;
            }
            MessageDef message = FindMessageForPayload(protocolName, false, payload);
            AddId(hash, "MID", payload[0]);
            if (message == null)
            {
                if (payload.Length > 1)
                {
                    AddId(hash, "SID", payload[1]);
                }
                return hash;
            }
            if (message.SubId >= 0)
            {
                AddId(hash, "SID", message.SubId);
            }
            foreach (OutputMsg field in DecodeOutput(message, payload))
            {
                hash[field.fieldName] = field;
            }
            return hash;
        }

        /// <summary>
        /// Splits a decoded line ("MID[,SID],fields" as in .gps files) of message mid/sid into
        /// field name -> OutputMsg, the line's text being the decodeValue. A sub ID of 0 or below
        /// means the message has none. Fields beyond the end of the line are left out.
        /// </summary>
        public Hashtable ConvertCSVToHash(int mid, int sid, string protocolName, string line)
        {
            Hashtable hash = new Hashtable();
            string[] values = line.Split(',');
            AddId(hash, "MID", mid);
            MessageDef message = FindMessage(protocolName, false, mid, sid);
            if (message == null)
            {
                if (sid > 0)
                {
                    AddId(hash, "SID", sid);
                }
                return hash;
            }
            int index = 1;
            if (message.SubId >= 0)
            {
                AddId(hash, "SID", message.SubId);
                index = 2;
            }
            foreach (OutputMsg definition in message.OutputFields)
            {
                if (index >= values.Length)
                {
                    break;
                }
                OutputMsg field = definition;
                field.rawValue = values[index];
                field.decodeValue = values[index].Trim();
                hash[field.fieldName] = field;
                index++;
            }
            return hash;
        }

        /// <summary>
        /// Splits an NMEA sentence into field name -> text. "MID" holds the sentence ID (e.g.
        /// "$GPGGA"); the fields follow the definition of the sentence type (the last three
        /// letters of the ID) in the NMEA protocol. The checksum is dropped. Anything that is not
        /// a known sentence gives an empty table.
        /// </summary>
        public Hashtable ConvertRawToHash_NMEAMsgs(string sentence)
        {
            Hashtable hash = new Hashtable();
            if (sentence == null)
            {
                return hash;
            }
            int start = sentence.IndexOf('$');
            if (start < 0)
            {
                return hash;
            }
            string text = sentence.Substring(start).Trim();
            int star = text.IndexOf('*');
            if (star >= 0)
            {
                text = text.Substring(0, star);
            }
            string[] values = text.Split(',');
            string id = values[0];
            string type = id.Length > 3 ? id.Substring(id.Length - 3) : id;
            MessageDef message = FindMessage("NMEA", false, m => m.Name == type || m.Name == id);
            if (message == null)
            {
                return hash;
            }
            hash["MID"] = id;
            for (int i = 0; i < message.OutputFields.Count && i + 1 < values.Length; i++)
            {
                hash[message.OutputFields[i].fieldName] = values[i + 1];
            }
            return hash;
        }

        private static void AddId(Hashtable hash, string name, int value)
        {
            OutputMsg id = new OutputMsg();
            id.fieldName = name;
            id.rawValue = value.ToString(CultureInfo.InvariantCulture);
            id.decodeValue = id.rawValue;
            hash[name] = id;
        }

        private static string FieldsToLine(MessageDef message, List<OutputMsg> fields)
        {
            StringBuilder line = new StringBuilder();
            if (message.Prefix != null)
            {
                List<string> texts = new List<string>();
                foreach (OutputMsg field in fields)
                {
                    if (IsText(field.datatype) && field.decodeValue != string.Empty)
                    {
                        texts.Add(field.decodeValue);
                    }
                }
                return message.Prefix + string.Join(" ", texts.ToArray());
            }
            line.Append(message.Id);
            if (message.SubId >= 0)
            {
                line.Append(",").Append(message.SubId);
            }
            foreach (OutputMsg field in fields)
            {
                line.Append(",").Append(field.decodeValue);
            }
            return line.ToString();
        }

        private static List<OutputMsg> DecodeOutput(MessageDef message, byte[] payload)
        {
            return DecodeFields(message.OutputFields, payload, message.SubId >= 0 ? 2 : 1);
        }

        private static List<OutputMsg> ToOutputFields(List<InputMsg> inputFields)
        {
            List<OutputMsg> fields = new List<OutputMsg>();
            foreach (InputMsg input in inputFields)
            {
                OutputMsg field = new OutputMsg();
                field.messageID = input.messageID;
                field.messageID_STR = input.messageID_STR;
                field.fieldNumber = input.fieldNumber;
                field.fieldName = input.fieldName;
                field.bytes = input.bytes;
                field.datatype = input.datatype;
                field.units = input.units;
                field.scale = input.scale;
                field.order = input.fieldNumber;
                fields.Add(field);
            }
            return fields;
        }

        /// <summary>
        /// Decodes the fields from offset on. Decoding stops at the end of the payload, so a
        /// message that carries fewer entries than the definition lists (e.g. fewer channels)
        /// gives only the fields present. A text field takes as many bytes as its length field
        /// says, or the rest of the payload.
        /// </summary>
        private static List<OutputMsg> DecodeFields(List<OutputMsg> definitions, byte[] payload, int offset)
        {
            List<OutputMsg> fields = new List<OutputMsg>();
            foreach (OutputMsg definition in definitions)
            {
                OutputMsg field = definition;
                if (IsText(field.datatype))
                {
                    if (offset > payload.Length)
                    {
                        break;
                    }
                    int count = payload.Length - offset;
                    if (field.referenceField != null)
                    {
                        OutputMsg length = fields.Find(f => f.fieldName == field.referenceField);
                        count = Math.Min(count, Convert.ToInt32(length.decodeValue, CultureInfo.InvariantCulture));
                    }
                    field.startByte = offset;
                    field.endByte = offset + count - 1;
                    field.rawValue = ToHex(Sub(payload, offset, count));
                    field.decodeValue = DecodeText(payload, offset, count);
                    offset += count;
                    fields.Add(field);
                    continue;
                }
                if (offset + field.bytes > payload.Length)
                {
                    break;
                }
                field.startByte = offset;
                field.endByte = offset + field.bytes - 1;
                byte[] bytes = Sub(payload, offset, field.bytes);
                field.rawValue = ToHex(bytes);
                field.decodeValue = DecodeValue(bytes, field.datatype, field.scale);
                offset += field.bytes;
                fields.Add(field);
            }
            return fields;
        }

        private static string DecodeValue(byte[] bytes, string datatype, double scale)
        {
            string type = (datatype ?? string.Empty).ToUpperInvariant();
            if (type == "FLOAT" || type == "DOUBLE")
            {
                byte[] little = (byte[])bytes.Clone();
                Array.Reverse(little);
                double value = (type == "FLOAT") ? BitConverter.ToSingle(little, 0) : BitConverter.ToDouble(little, 0);
                return (value * scale).ToString("R", CultureInfo.InvariantCulture);
            }
            ulong raw = 0;
            foreach (byte b in bytes)
            {
                raw = (raw << 8) | b;
            }
            decimal number;
            if (type.StartsWith("INT") && bytes.Length < 8 && (raw & (1UL << (bytes.Length * 8 - 1))) != 0)
            {
                number = (decimal)((long)raw - (1L << (bytes.Length * 8)));
            }
            else if (type.StartsWith("INT") && bytes.Length == 8)
            {
                number = (long)raw;
            }
            else
            {
                number = raw;
            }
            if (scale != 1)
            {
                number = number * (decimal)scale;
                // drops the trailing zeros of the scaled value, e.g. 345600.000 -> 345600
                number = number / 1.000000000000000000000000000000000m;
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private static string DecodeText(byte[] payload, int offset, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = offset; i < offset + count; i++)
            {
                if (payload[i] >= 0x20 && payload[i] < 0x7F)
                {
                    text.Append((char)payload[i]);
                }
            }
            return text.ToString().Trim();
        }
        #endregion

        #region Encoding
        /// <summary>
        /// Builds the named input message from a line of its payload field values (message ID
        /// first). Empty values are left out. Values past the last field are written with the
        /// last field's type, which carries the data bytes of variable-length messages. For the MEI
        /// protocol, whose messages travel inside another message, the result is the hex of the
        /// payload alone;
        /// otherwise it is the whole frame, e.g. "A0 A2 00 02 84 00 00 84 B0 B3". An unknown
        /// message gives an empty string.
        /// </summary>
        public string ConvertFieldsToRaw(string fields, string messageName, string protocolName)
        {
            MessageDef message = FindMessage(protocolName, true, m => m.Name == messageName);
            if (message == null || message.InputFields.Count == 0)
            {
                return string.Empty;
            }
            List<string> values = new List<string>();
            foreach (string value in fields.Split(','))
            {
                if (value.Trim() != string.Empty)
                {
                    values.Add(value.Trim());
                }
            }
            List<byte> payload = new List<byte>();
            for (int i = 0; i < values.Count; i++)
            {
                InputMsg field = message.InputFields[Math.Min(i, message.InputFields.Count - 1)];
                payload.AddRange(EncodeValue(values[i], field.datatype, field.bytes, field.scale));
            }
            if (protocolName == "MEI")
            {
                return ToHex(payload.ToArray());
            }
            return ToFrame(payload.ToArray());
        }

        /// <summary>
        /// The raw value of a field in hex (big-endian, no spaces): "10" as UINT16 with scale 1
        /// gives "000A", and "1.5" as UINT8 with scale 0.5 gives "03".
        /// </summary>
        public static string ConvertDecimalToHex(string value, string datatype, double scale)
        {
            return ToHex(EncodeValue(value, datatype, GetSize(datatype), scale)).Replace(" ", "");
        }

        private static byte[] EncodeValue(string value, string datatype, int size, double scale)
        {
            string type = (datatype ?? string.Empty).ToUpperInvariant();
            if (IsText(type))
            {
                return Encoding.ASCII.GetBytes(value);
            }
            if (scale == 0)
            {
                scale = 1;
            }
            double number;
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                number = Convert.ToUInt64(value.Substring(2), 16);
            }
            else
            {
                number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            number = number / scale;
            byte[] bytes;
            if (type == "FLOAT")
            {
                bytes = BitConverter.GetBytes((float)number);
                Array.Reverse(bytes);
                return bytes;
            }
            if (type == "DOUBLE")
            {
                bytes = BitConverter.GetBytes(number);
                Array.Reverse(bytes);
                return bytes;
            }
            long raw = (long)Math.Round(number);
            bytes = new byte[size];
            for (int i = size - 1; i >= 0; i--)
            {
                bytes[i] = (byte)(raw & 0xFF);
                raw >>= 8;
            }
            return bytes;
        }
        #endregion

        #region Framing
        /// <summary>
        /// The 15-bit checksum of a hex payload, e.g. "01 02" gives "00 03"; compact gives
        /// "0003".
        /// </summary>
        public string GetChecksum(string hexPayload, bool compact)
        {
            int sum = 0;
            foreach (byte b in HexToBytes(hexPayload))
            {
                sum += b;
            }
            sum &= 0x7FFF;
            string high = (sum >> 8).ToString("X2");
            string low = (sum & 0xFF).ToString("X2");
            return compact ? high + low : high + " " + low;
        }

        /// <summary>
        /// The payload of a frame; checksumOK tells whether the frame is whole and its checksum
        /// matches. Bytes that do not start with A0 A2 are taken as the payload itself.
        /// </summary>
        private static byte[] GetPayload(byte[] frame, out bool checksumOK)
        {
            checksumOK = false;
            if (frame == null)
            {
                return new byte[0];
            }
            if (frame.Length < 4 || frame[0] != 0xA0 || frame[1] != 0xA2)
            {
                return frame;
            }
            int length = ((frame[2] & 0x7F) << 8) | frame[3];
            int available = Math.Min(length, frame.Length - 4);
            byte[] payload = Sub(frame, 4, available);
            if (available == length && frame.Length >= 4 + length + 2)
            {
                int sum = 0;
                foreach (byte b in payload)
                {
                    sum += b;
                }
                int stored = (frame[4 + length] << 8) | frame[5 + length];
                checksumOK = ((sum & 0x7FFF) == stored);
            }
            return payload;
        }

        private static string ToFrame(byte[] payload)
        {
            int sum = 0;
            foreach (byte b in payload)
            {
                sum += b;
            }
            sum &= 0x7FFF;
            List<byte> frame = new List<byte>();
            frame.Add(0xA0);
            frame.Add(0xA2);
            frame.Add((byte)((payload.Length >> 8) & 0x7F));
            frame.Add((byte)(payload.Length & 0xFF));
            frame.AddRange(payload);
            frame.Add((byte)(sum >> 8));
            frame.Add((byte)(sum & 0xFF));
            frame.Add(0xB0);
            frame.Add(0xB3);
            return ToHex(frame.ToArray());
        }
        #endregion

        #region Helpers
        private static bool IsText(string datatype)
        {
            string type = (datatype ?? string.Empty).ToUpperInvariant();
            return type == "ASCII" || type == "CHAR" || type == "STRING";
        }

        private static int GetSize(string datatype)
        {
            switch ((datatype ?? string.Empty).ToUpperInvariant())
            {
                case "UINT8":
                case "INT8":
                    return 1;
                case "UINT16":
                case "INT16":
                    return 2;
                case "UINT24":
                case "INT24":
                    return 3;
                case "UINT32":
                case "INT32":
                case "FLOAT":
                    return 4;
                case "UINT64":
                case "INT64":
                case "DOUBLE":
                    return 8;
                default:
                    return 0;
            }
        }

        private static byte[] Sub(byte[] data, int offset, int count)
        {
            byte[] part = new byte[Math.Max(0, count)];
            Array.Copy(data, offset, part, 0, part.Length);
            return part;
        }

        private static string ToHex(byte[] data)
        {
            StringBuilder hex = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                if (hex.Length > 0)
                {
                    hex.Append(' ');
                }
                hex.Append(b.ToString("X2"));
            }
            return hex.ToString();
        }

        private static byte[] HexToBytes(string hex)
        {
            string digits = hex.Replace(" ", string.Empty);
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(digits.Substring(2 * i, 2), 16);
            }
            return bytes;
        }
        #endregion
    }
}
