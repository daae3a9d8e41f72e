/*
 * Holds a register address and a byte count, one tMIVOMEX_UINT8 each, and copies them between a
 * 2-byte native buffer, a binary stream and a string list. In every path address is handled first
 * at byte offset 0 and nBytes second at offset 1. The load methods report failure by returning
 * false, and the save methods write in the same order the loads read.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Sensor Control Configuration", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_INIT_REG : BaseDataItem
    {
        [DataItem("INIT_READ_REG", "* Register address *")]
        public tMIVOMEX_UINT8 address = new tMIVOMEX_UINT8();
        [DataItem("NUM_BYTES_REG", "* Number of bytes to be read from this register at initialization time *")]
        public tMIVOMEX_UINT8 nBytes = new tMIVOMEX_UINT8();

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.address.FromNative(destination, fullNativeSize);
            // nBytes follows address one byte in, and both calls get the whole buffer's size
            // rather than a per-field size.
            IntPtr nBytesPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.nBytes.FromNative(nBytesPtr, fullNativeSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.address);
            list.Add(this.nBytes);
            return list;
        }

        public override int GetNativeSize()
        {
            // Matches the two one-byte offsets used by ToNative and FromNative, so change them
            // together.
            return 2;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Returns false before touching nBytes if address cannot be loaded, so a partial
            // failure can leave the object with a new address and an old byte count.
            if (!this.address.LoadFromBinary(stream))
            {
                return false;
            }
            return this.nBytes.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // address and nBytes share one index pointer, so nBytes reads from the position
            // address leaves behind.
            if (!this.address.LoadFromStringList(strings, index))
            {
                return false;
            }
            return this.nBytes.LoadFromStringList(strings, index);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.address.SaveToBinary(stream);
            this.nBytes.SaveToBinary(stream);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.address.SaveToStringList(strings);
            this.nBytes.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            // The buffer must hold at least GetNativeSize bytes, since no length is checked before
            // writing at offsets 0 and 1.
            IntPtr destination = new IntPtr(native.ToPointer());
            this.address.ToNative(destination);
            IntPtr nBytesPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.nBytes.ToNative(nBytesPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SENSOR_INIT_REG rhs = obj as tMIVOMEX_MSG_SSB_SENSOR_INIT_REG;
            if (rhs == null)
            {
                return false;
            }
            if (!this.address.Equals(rhs.address))
            {
                return false;
            }
            if (!this.nBytes.Equals(rhs.nBytes))
            {
                return false;
            }
            return true;
        }
    }
}
