/*
 * Holds an offset, a length and an EE type, and converts them between an 8-byte native struct, a
 * string list and a binary stream; it also compares them and lists them as child items. Every
 * method visits the fields in the same order: offset, length, then eeType. The string and binary
 * loaders stop at the first field that fails. tMIVOMEX_MSG_SSB_READ_I2CData_EXT embeds one
 * instance of this type at native offset 4.
 */
namespace Msg
{

    [DataItem("READ_I2CDATA_EXT", "")]
    public class tMIVOMEX_MSG_SSB_READ_I2CData : BaseDataItem
    {
        [DataItem("Offset", "")]
        public tMIVOMEX_UINT32 offset = new tMIVOMEX_UINT32();
        [DataItem("Length", "")]
        public tMIVOMEX_UINT16 length = new tMIVOMEX_UINT16();
        [DataItem("EE Type", "")]
        public tMIVOMEX_UINT8 eeType = new tMIVOMEX_UINT8();


        public tMIVOMEX_MSG_SSB_READ_I2CData() {}


        /// <summary>
        /// offset covers bytes 0 to 3, length covers 4 and 5, eeType covers 6, and byte 7 is
        /// padding. ToNative below uses the same offsets.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr nativeoffset = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32)(this.offset)).FromNative(nativeoffset, fullNativeSize);
            System.IntPtr nativelength = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ((tMIVOMEX_UINT16)(this.length)).FromNative(nativelength, fullNativeSize);
            System.IntPtr nativeeeType = new System.IntPtr(((byte*)native.ToPointer()) + 6);
            ((tMIVOMEX_UINT8)(this.eeType)).FromNative(nativeeeType, fullNativeSize);
        }


        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr nativeoffset = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT32)(this.offset)).ToNative(nativeoffset);
            System.IntPtr nativelength = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ((tMIVOMEX_UINT16)(this.length)).ToNative(nativelength);
            System.IntPtr nativeeeType = new System.IntPtr(((byte*)native.ToPointer()) + 6);
            ((tMIVOMEX_UINT8)(this.eeType)).ToNative(nativeeeType);
        }


        /// <summary>
        /// eeType ends at byte 7, and rounding that up to a multiple of 4 (the alignment of the
        /// 32-bit offset field) gives 8. The 12-byte size of the EXT type depends on this value.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }


        /// <summary>
        /// Reads offset, length and eeType in that order through the shared index pointer. It
        /// returns false at the first failure and leaves the later fields unchanged.
        /// </summary>
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!(((SimpleDataItem)(this.offset)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.length)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            return ((SimpleDataItem)(this.eeType)).LoadFromStringList(strings, index);
        }


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            ((SimpleDataItem)(this.offset)).SaveToStringList(strings);
            ((SimpleDataItem)(this.length)).SaveToStringList(strings);
            ((SimpleDataItem)(this.eeType)).SaveToStringList(strings);
        }


        /// <summary>
        /// Returns false for null or for any object the as cast cannot convert to this type;
        /// otherwise it compares the three fields in order.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_READ_I2CData cobj = obj as tMIVOMEX_MSG_SSB_READ_I2CData;
            if ((cobj == null))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT32)(this.offset)).Equals(cobj.offset)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.length)).Equals(cobj.length)))
            {
                return false;
            }
            return (((tMIVOMEX_UINT8)(this.eeType)).Equals(cobj.eeType));
        }


        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.offset);
            result.Add(this.length);
            result.Add(this.eeType);
            return result;
        }


        /// <summary>
        /// Stream order follows field order only, without the padding byte at native offset 7, and
        /// must match SaveToBinary.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!(((tMIVOMEX_UINT32)(this.offset)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.length)).LoadFromBinary(stream)))
            {
                return false;
            }
            return ((tMIVOMEX_UINT8)(this.eeType)).LoadFromBinary(stream);
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((tMIVOMEX_UINT32)(this.offset)).SaveToBinary(stream);
            ((tMIVOMEX_UINT16)(this.length)).SaveToBinary(stream);
            ((tMIVOMEX_UINT8)(this.eeType)).SaveToBinary(stream);
        }
    }
}
