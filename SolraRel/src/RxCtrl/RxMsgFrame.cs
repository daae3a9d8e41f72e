using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Binary (SSB/OSP/F) framing used by the receiver control classes: A0 A2, 15-bit payload
    /// length, payload, 15-bit checksum (HelperFunctions.OspChecksum), B0 B3.
    /// Messages are handed to CommunicationManager.WriteData as spaced hex text.
    /// </summary>
    internal static class RxMsgFrame
    {
        /// <summary>
        /// Frames a payload (message id first) and returns it as hex text, e.g. payload 84 00
        /// gives "A0 A2 00 02 84 00 00 84 B0 B3".
        /// </summary>
        public static string Frame(IList<byte> payload)
        {
            List<byte> frame = new List<byte>(payload.Count + 8);
            frame.Add(0xA0);
            frame.Add(0xA2);
            frame.Add((byte)((payload.Count >> 8) & 0x7F));
            frame.Add((byte)(payload.Count & 0xFF));
            frame.AddRange(payload);
            ushort ck = HelperFunctions.OspChecksum(new List<byte>(payload).ToArray());
            frame.Add((byte)(ck >> 8));
            frame.Add((byte)(ck & 0xFF));
            frame.Add(0xB0);
            frame.Add(0xB3);
            return ToHex(frame);
        }

        public static string ToHex(IList<byte> bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Count * 3);
            for (int i = 0; i < bytes.Count; i++)
            {
                if (i > 0)
                    sb.Append(' ');
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex text, with or without spaces, to bytes. Returns null when the text is not hex.
        /// </summary>
        public static byte[] FromHex(string hex)
        {
            if (hex == null)
                return null;
            string s = hex.Replace(" ", "").Replace("\r", "").Replace("\n", "");
            if (s.Length % 2 != 0)
                return null;
            byte[] bytes = new byte[s.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!byte.TryParse(s.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bytes[i]))
                    return null;
            }
            return bytes;
        }

        /// <summary>
        /// The payload of a framed message given as hex text (length field taken from the
        /// frame), or null when the text is not a complete A0 A2 frame.
        /// </summary>
        public static byte[] Payload(string framedHex)
        {
            byte[] frame = FromHex(framedHex);
            if (frame == null || frame.Length < 8 || frame[0] != 0xA0 || frame[1] != 0xA2)
                return null;
            int len = ((frame[2] & 0x7F) << 8) | frame[3];
            if (frame.Length < len + 8)
                return null;
            byte[] payload = new byte[len];
            Array.Copy(frame, 4, payload, 0, len);
            return payload;
        }

        /// <summary>
        /// Replaces the first <paramref name="headerLength"/> payload bytes (message id, sub id or
        /// channel) of a framed message by <paramref name="newHeader"/> and frames it again.
        /// Returns an empty string when the input is not a frame.
        /// </summary>
        public static string Reheader(string framedHex, int headerLength, params byte[] newHeader)
        {
            byte[] payload = Payload(framedHex);
            if (payload == null || payload.Length < headerLength)
                return string.Empty;
            List<byte> body = new List<byte>(newHeader);
            for (int i = headerLength; i < payload.Length; i++)
                body.Add(payload[i]);
            return Frame(body);
        }

        #region big-endian field writers
        public static void PutU8(List<byte> buf, int value)
        {
            buf.Add((byte)value);
        }

        public static void PutU16(List<byte> buf, long value)
        {
            buf.Add((byte)(value >> 8));
            buf.Add((byte)value);
        }

        public static void PutU24(List<byte> buf, long value)
        {
            buf.Add((byte)(value >> 16));
            buf.Add((byte)(value >> 8));
            buf.Add((byte)value);
        }

        public static void PutU32(List<byte> buf, long value)
        {
            buf.Add((byte)(value >> 24));
            buf.Add((byte)(value >> 16));
            buf.Add((byte)(value >> 8));
            buf.Add((byte)value);
        }

        public static void PutU40(List<byte> buf, long value)
        {
            buf.Add((byte)(value >> 32));
            PutU32(buf, value);
        }

        public static long GetUnsigned(byte[] buf, int offset, int size)
        {
            long v = 0;
            for (int i = 0; i < size; i++)
                v = (v << 8) | buf[offset + i];
            return v;
        }

        public static long GetSigned(byte[] buf, int offset, int size)
        {
            long v = GetUnsigned(buf, offset, size);
            int bits = size * 8;
            if ((v & (1L << (bits - 1))) != 0)
                v -= 1L << bits;
            return v;
        }
        #endregion
    }
}
