/*
 * Converts messages between object form and three encodings: a clean binary payload, a framed full
 * binary, and hex text lines. Derived factories supply the id/subId mapping and the clean-binary
 * conversion. The shared methods here wrap or unwrap the frame (start bytes, big-endian length,
 * checksum, end bytes) and turn bytes to and from hex text. Reading paths unwrap the frame first,
 * check its length and checksum, then hand the payload on. Writing paths build the payload first,
 * then frame it. Some reading paths set the static Module1.IsNonQDRPlatform flag before decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Msg
{
    public abstract partial class BaseFactory
    {
        /// <summary>
        /// Set only by the protected constructor; nothing in this class reads them.
        /// </summary>
        public short Version;
        public short Reversion;

        public abstract BaseMessage CreateMessageById(Byte id, Byte subId);
        public abstract bool IsNativeSerializationSupported(Byte id, Byte subId);
        public abstract bool HasSubId(Byte id);
        public abstract bool HasSubIdCS(Byte id);
        public abstract string CleanBinaryToGps(Byte[] binary);
        public abstract BaseMessage CreateFromCleanBinary(Byte[] binary);
        public abstract string MessageToGps(BaseMessage msg);
        public abstract Byte[] MessageToCleanBinary(BaseMessage msg);
        


        /// <summary>
        /// Reads the id from the first byte and, only when HasSubId says the id has one, the subId
        /// from the second byte. An empty array fails on the first index.
        /// </summary>
        public bool IsNativeSerializationSupported(Byte[] binaryMessage)
        {
            Byte id = binaryMessage[0];
            Byte subId = 0;
            if (this.HasSubId(id))
            {
                subId = binaryMessage[1];
            }

            bool res = this.IsNativeSerializationSupported(id, subId);
            return res;
        }

        /// <summary>
        /// Builds a comma-separated line: the id, then the subId only if HasSubId is true, then
        /// each data field in the order SaveToStringList adds them. For example, id 5, subId 2 and
        /// fields 10 and 20 give "5,2,10,20".
        /// </summary>
        public string MessageToString(BaseMessage msg)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(msg.Id);
            if (this.HasSubId(msg.Id))
            {
                sb.Append(",");
                sb.Append(msg.SubId);
            }
            List<string> dataFields = new List<string>();
            msg.GetData().SaveToStringList(dataFields);
            foreach (string dataField in dataFields)
            {
                sb.Append(",");
                sb.Append(dataField);
            }

            string str = sb.ToString();
            return str;
        }


        /// <summary>
        /// True when Module1.FindFrameStart reports a non-negative start index.
        /// </summary>
        public static bool IsGp2OutputMessageLine(string gp2message)
        {
            int begin_index = Module1.FindFrameStart(gp2message);
            return begin_index >= 0;
        }

        public static Byte[] Gp2OutputMessageLineToBinary(string gp2message)
        {
            int begin_index = Module1.FindFrameStart(gp2message);
            if (begin_index < 0)
            {
                throw new EWrongFormat("Cannot find message begin in " + gp2message);
            }

            // Each byte takes three characters (two hex digits plus one separator), and the last
            // byte has no separator, hence the +1. For example, "A0 A2" parsed from index 0 has
            // length 5, giving (5+1)/3 = 2 bytes.
            Byte[] res = new Byte[(gp2message.Length - begin_index + 1) / 3];
            //parse just in outputGp2 format
            int res_index = 0;
            // Stops once fewer than two characters remain, so a trailing separator is never
            // parsed. A non-hex pair surfaces as EWrongFormat wrapping the conversion error.
            while (begin_index + 1 < gp2message.Length)
            {
                try {
                    res[res_index] = Convert.ToByte(gp2message.Substring(begin_index, 2), 16);
                    ++res_index;
                    begin_index += 3;
                }
                catch(Exception e)
                {
                    throw new EWrongFormat("Error parsing message " + gp2message + " : " + e.ToString());
                }
            }

            return res;
        }

        public static string BinaryToGp2(Byte[] binary)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < binary.Length; ++i)
            {
                // Uppercase hex without padding, so single digits get a leading zero. Every byte,
                // including the last, is followed by a space; for example, {0x0A, 0xFF} gives "0A
                // FF ".
                string s = binary[i].ToString("X");
                if (s.Length < 2) sb.Append("0");
                sb.Append(s);
                sb.Append(" ");
            }
            return sb.ToString();
        }

        public static string BinaryToOutputGp2(Byte[] binary)
        {
            // Prefixes the "(0)" tag and a tab to the hex text.
            return "(0)\t" + BinaryToGp2(binary);
        }


        public BaseMessage CreateFromGp2(string gp2Str)
        {
            Byte[] b = Gp2OutputMessageLineToBinary(gp2Str);
            // The flag is set before unwrapping and decoding, so it is in effect during
            // CreateFromCleanBinary. This path always uses the value 1, like the one-argument
            // CreateFromBinary.
            Msg.Module1.IsNonQDRPlatform = 1;
            Byte[] cleanBinary = FullBinaryToCleanBinary(b);
            BaseMessage res = this.CreateFromCleanBinary(cleanBinary);
            return res;
        }

        public string MessageToGp2(BaseMessage msg)
        {
            return BinaryToGp2(CleanBinaryToFullBinary(MessageToCleanBinary(msg)));
        }

        public string MessageToOutputGp2(BaseMessage msg)
        {
            Byte[] b = CleanBinaryToFullBinary(MessageToCleanBinary(msg));
            return "(0)\t" + BinaryToGp2(b);
        }

        public string BinaryToGps(Byte[] binary)
        {
            Byte[] cleanBinary = FullBinaryToCleanBinary(binary);
            return CleanBinaryToGps(cleanBinary);
        }

        /// <summary>
        /// Sets the shared static flag from the argument before decoding: 1 when IsQDRPlatform is
        /// false, 0 when true. The flag is static, so it affects every factory instance and stays
        /// set after the call.
        /// </summary>
        public BaseMessage CreateFromBinary(Byte[] binary, bool IsQDRPlatform)
        {
            if (!IsQDRPlatform)
                Msg.Module1.IsNonQDRPlatform = 1;
            else
                Msg.Module1.IsNonQDRPlatform = 0;

            Byte[] cleanBinary = FullBinaryToCleanBinary(binary);
            BaseMessage res = CreateFromCleanBinary(cleanBinary);
            return res;
        }

        public BaseMessage CreateFromBinary(Byte[] binary)
        {
            Msg.Module1.IsNonQDRPlatform = 1;
            Byte[] cleanBinary = FullBinaryToCleanBinary(binary);
            BaseMessage res = CreateFromCleanBinary(cleanBinary);
            return res;
        }

        public Byte[] MessageToBinary(BaseMessage msg)
        {
            return CleanBinaryToFullBinary(MessageToCleanBinary(msg));
        }





        public BaseMessage CreateFromBinaryCS(Byte[] binary) //native C# version of CreateFromBinary
        {
            // This path does not use the abstract CreateFromCleanBinary and leaves the static flag
            // untouched. It reads the id and optional subId from the payload, asks
            // CreateMessageById for a message, and lets that message's data load the remaining
            // bytes.
            BinaryReaderWriter bin = new BinaryReaderWriter(new System.IO.MemoryStream(FullBinaryToCleanBinary(binary)));
            Byte id = 0;
            // An empty payload (a bare 8-byte frame) fails here.
            if (!bin.Read(ref id))
                throw new EWrongFormat("Invalid message length " + BinaryToGp2(binary));
            Byte subId = 0;
            if (this.HasSubIdCS(id))
                if (!bin.Read(ref subId))
                    throw new EWrongFormat("Invalid message length " + BinaryToGp2(binary));

            BaseMessage res = this.CreateMessageById(id, subId);
            res.GetData().LoadFromBinary(bin);
            return res;
        }

        public Byte[] MessageToBinaryCS(BaseMessage msg) //native C# version of MessageToBinary
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            BinaryReaderWriter bin = new BinaryReaderWriter(m);
            bin.Write(msg.Id);
            if (this.HasSubIdCS(msg.Id))
            {
                bin.Write(msg.SubId);
            }
            msg.GetData().SaveToBinary(bin);
            // Framing is applied only after all fields are written, since the length and checksum
            // cover the whole payload.
            return CleanBinaryToFullBinary(m.ToArray());
        }










        protected BaseFactory(short version, short reversion)
        {
            this.Version = version;
            this.Reversion = reversion;
        }

        protected static Byte[] FullBinaryToCleanBinary(Byte[] binary)
        {
            int last_index = binary.Length;
            // Eight framing bytes with no payload is the smallest frame accepted.
            if (last_index < 8) //2bytes begin + 2bytes size + .... + 2 byte check sum + 2bytes end
            {
                throw new EWrongFormat("Invalid message (size) " + BinaryToGp2(binary));
            }

            if (binary[0] == 0xA0 && binary[1] == 0xA2
                && binary[last_index-2] == 0xB0 && binary[last_index - 1] == 0xB3)
            {
                // Big-endian length from bytes 2 and 3. It must equal the payload size, which is
                // the total minus 8 framing bytes; for example, an 11-byte frame must carry 00 03.
                UInt32 len = ((UInt32)binary[2]) << 8 | (UInt32)binary[3];
                if (len != last_index - 2 * 4) throw new EWrongFormat("Invalid message (len) " + BinaryToGp2(binary));
                Byte[] res = new Byte[len];
                for (int i = 0; i < res.Length; ++i) res[i] = binary[i + 4];


                //CHECK CHECKSUM
                last_index = binary.Length;
                // The checksum sits big-endian just before the two end bytes. It is compared with
                // Module1.PayloadChecksum of the extracted payload, so both directions must use
                // the same routine.
                Byte s1 = binary[last_index - 4];
                Byte s2 = binary[last_index - 3];
                UInt16 checksum = ((UInt16)(((UInt16)s1) << 8 | (UInt16)s2));
                UInt16 cleanBinaryChecksum = Module1.PayloadChecksum(res);
                if (checksum != cleanBinaryChecksum)
                    throw new EWrongFormat("Invalid check sum " + checksum + " instead of " + cleanBinaryChecksum +
                        " in " + BinaryToGp2(binary));

                return res;
            }

            throw new EWrongFormat("Invalid message (begin/end) " + BinaryToGp2(binary));


        }

        protected static Byte[] CleanBinaryToFullBinary(Byte[] binary)
        {
            // Layout is A0 A2, length high and low byte, payload, checksum high and low byte, then
            // B0 B3; for example, a 3-byte payload yields 11 bytes.
            Byte[] res = new Byte[binary.Length + 2 * 4];
            res[0] = 0xA0;
            res[1] = 0xA2;
            res[res.Length - 2] = 0xB0;
            res[res.Length - 1] = 0xB3;

            res[2] = (Byte)(binary.Length >> 8);
            res[3] = (Byte)(binary.Length);

            UInt16 checkSummInDataBlock = Module1.PayloadChecksum(binary);
            res[res.Length - 4] = (Byte)(checkSummInDataBlock >> 8);
            res[res.Length - 3] = (Byte)(checkSummInDataBlock);

            for (int i = 0; i < binary.Length; ++i) res[i + 4] = binary[i];
            return res;
        }







    }
}
