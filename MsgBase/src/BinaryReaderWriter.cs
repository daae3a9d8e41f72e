using System;
using System.IO;

namespace Msg
{
    /// <summary>
    /// Reads and writes the fields of a message payload in the protocol's byte order, which is
    /// big-endian (most significant byte first). Each Read returns false, leaving the target
    /// unchanged, when the stream holds too few bytes.
    /// </summary>
    public class BinaryReaderWriter
    {
        private readonly Stream _stream;

        public BinaryReaderWriter(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// Reads count bytes into a big-endian number; false when fewer remain.
        /// </summary>
        private bool ReadBits(int count, out ulong value)
        {
            value = 0;
            byte[] buf = new byte[count];
            int got = 0;
            while (got < count)
            {
                int n = _stream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            for (int i = 0; i < count; ++i) value = (value << 8) | buf[i];
            return true;
        }

        private void WriteBits(int count, ulong value)
        {
            byte[] buf = new byte[count];
            for (int i = count - 1; i >= 0; --i)
            {
                buf[i] = (byte)value;
                value >>= 8;
            }
            _stream.Write(buf, 0, count);
        }

        public bool Read(ref byte value)
        {
            ulong v;
            if (!ReadBits(1, out v)) return false;
            value = (byte)v;
            return true;
        }

        public bool Read(ref sbyte value)
        {
            ulong v;
            if (!ReadBits(1, out v)) return false;
            value = (sbyte)(byte)v;
            return true;
        }

        public bool Read(ref short value)
        {
            ulong v;
            if (!ReadBits(2, out v)) return false;
            value = (short)(ushort)v;
            return true;
        }

        public bool Read(ref ushort value)
        {
            ulong v;
            if (!ReadBits(2, out v)) return false;
            value = (ushort)v;
            return true;
        }

        public bool Read(ref int value)
        {
            ulong v;
            if (!ReadBits(4, out v)) return false;
            value = (int)(uint)v;
            return true;
        }

        public bool Read(ref uint value)
        {
            ulong v;
            if (!ReadBits(4, out v)) return false;
            value = (uint)v;
            return true;
        }

        public bool Read(ref float value)
        {
            int bits = 0;
            if (!Read(ref bits)) return false;
            value = BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
            return true;
        }

        public bool Read(ref double value)
        {
            ulong v;
            if (!ReadBits(8, out v)) return false;
            value = BitConverter.Int64BitsToDouble((long)v);
            return true;
        }

        /// <summary>
        /// Reads a 3-byte signed number; bit 23 is the sign, so FF FF FF gives -1.
        /// </summary>
        public bool Read24(ref int value)
        {
            ulong v;
            if (!ReadBits(3, out v)) return false;
            int raw = (int)v;
            value = (raw & 0x800000) != 0 ? raw - 0x1000000 : raw;
            return true;
        }

        public bool Read24(ref uint value)
        {
            ulong v;
            if (!ReadBits(3, out v)) return false;
            value = (uint)v;
            return true;
        }

        /// <summary>
        /// Reads every byte left in the stream.
        /// </summary>
        public byte[] ReadToEnd()
        {
            MemoryStream rest = new MemoryStream();
            _stream.CopyTo(rest);
            return rest.ToArray();
        }

        public void Write(byte value) { WriteBits(1, value); }
        public void Write(sbyte value) { WriteBits(1, (byte)value); }
        public void Write(short value) { WriteBits(2, (ushort)value); }
        public void Write(ushort value) { WriteBits(2, value); }
        public void Write(int value) { WriteBits(4, (uint)value); }
        public void Write(uint value) { WriteBits(4, value); }
        public void Write(float value) { WriteBits(4, (uint)BitConverter.ToInt32(BitConverter.GetBytes(value), 0)); }
        public void Write(double value) { WriteBits(8, (ulong)BitConverter.DoubleToInt64Bits(value)); }

        /// <summary>
        /// Writes the low 3 bytes; values outside the 24-bit range lose their high byte.
        /// </summary>
        public void Write24(int value) { WriteBits(3, (uint)value & 0xFFFFFFu); }
        public void Write24(uint value) { WriteBits(3, value & 0xFFFFFFu); }

        public void Write(byte[] values)
        {
            _stream.Write(values, 0, values.Length);
        }
    }
}
