/*
 * Holds a register address and the value to write to it, one tMIVOMEX_UINT8 each, and copies them
 * between a 2-byte native buffer, a binary stream and a string list. In every conversion and in
 * GetChildItems, address comes first at byte offset 0 and value second at offset 1, so reading and
 * writing stay symmetric.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Sensor Control Configuration", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG : BaseDataItem
    {
        [DataItem("CNTRL_REG", "* Register address *")]
        public tMIVOMEX_UINT8 address = new tMIVOMEX_UINT8();
        [DataItem("CNTRL_REG1_SET", "* Data to write, 0xFF means address is to be used as write command only *")]
        public tMIVOMEX_UINT8 value = new tMIVOMEX_UINT8();

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.address.FromNative(destination, fullNativeSize);
            // The value byte sits directly after the address, one byte in, and fullNativeSize is
            // forwarded unchanged to each field.
            IntPtr valuePtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.value.FromNative(valuePtr, fullNativeSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.address);
            list.Add(this.value);
            return list;
        }

        public override int GetNativeSize()
        {
            // Two one-byte fields at offsets 0 and 1. ToNative touches both offsets, so any buffer
            // passed to it needs at least this many bytes.
            return 2;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Stops at the first failing field, so a false result means value was not read and
            // still holds its earlier content.
            if (!this.address.LoadFromBinary(stream))
            {
                return false;
            }
            return this.value.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Both fields read through the same list position via the shared index pointer,
            // address before value.
            if (!this.address.LoadFromStringList(strings, index))
            {
                return false;
            }
            return this.value.LoadFromStringList(strings, index);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.address.SaveToBinary(stream);
            this.value.SaveToBinary(stream);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.address.SaveToStringList(strings);
            this.value.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.address.ToNative(destination);
            IntPtr valuePtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.value.ToNative(valuePtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares address, then value. A null argument or an object of another type is simply
            // unequal.
            tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG rhs = obj as tMIVOMEX_MSG_SSB_SENSOR_CTRL_REG;
            if (rhs == null)
            {
                return false;
            }
            if (!this.address.Equals(rhs.address))
            {
                return false;
            }
            if (!this.value.Equals(rhs.value))
            {
                return false;
            }
            return true;
        }
    }
}
