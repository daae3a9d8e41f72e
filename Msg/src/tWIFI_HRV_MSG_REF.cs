/*
 * Converts an eight-byte native record holding a four-byte messageId and a one-byte ancIdx. It
 * mirrors both fields in string-list, binary and child-list forms, always messageId first, then
 * ancIdx.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItem("WiFi Harvest Report", "")]
    public class tWIFI_HRV_MSG_REF : BaseDataItem
    {
        [DataItem("refAlt", "")]
        public tMIVOMEX_UINT32 messageId = new tMIVOMEX_UINT32();

        [DataItem("NUM_ANCHORS", "")]
        public tMIVOMEX_UINT8 ancIdx = new tMIVOMEX_UINT8();


        /// <summary>
        /// messageId takes offsets 0 to 3 and ancIdx offset 4. No field is placed at bytes 5 to 7,
        /// so they are neither read nor written here.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var parameter = new IntPtr(native.ToPointer());
            messageId.FromNative(parameter, fullNativeSize);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
            ancIdx.FromNative(parameter1, fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            var parameter = new IntPtr(native.ToPointer());
            messageId.ToNative(parameter);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
            ancIdx.ToNative(parameter1);
        }

        /// <summary>
        /// Returns 8 rather than the 5 bytes the two fields cover. A buffer sized from this
        /// therefore holds three trailing bytes after ancIdx that no field covers.
        /// </summary>
        public override int GetNativeSize()
        {
            return 8;
        }


        /// <summary>
        /// If messageId fails to load, it returns false and does not load ancIdx.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (!((SimpleDataItem)(messageId)).LoadFromStringList(strings, ref index))
                return false;
            return ((SimpleDataItem)(ancIdx)).LoadFromStringList(strings, ref index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)(messageId)).SaveToStringList(strings);
            ((SimpleDataItem)(ancIdx)).SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a non-tWIFI_HRV_MSG_REF object gives false. Otherwise both fields must be equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tWIFI_HRV_MSG_REF castObj = obj as tWIFI_HRV_MSG_REF;
            if (castObj == null) return false;
            if (!messageId.Equals(castObj.messageId))
                return false;
            return ancIdx.Equals(castObj.ancIdx);
        }

        /// <summary>
        /// Returns a new list on each call, with messageId at index 0 and ancIdx at index 1.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var childItems = new List<BaseDataItem>();
            childItems.Add((BaseDataItem)(messageId));
            childItems.Add((BaseDataItem)(ancIdx));
            return childItems;
        }

        /// <summary>
        /// Reads in the same order SaveToBinary writes, and skips ancIdx if messageId fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((BaseDataItem)(messageId)).LoadFromBinary(stream))
                return false;
            return ((BaseDataItem)(ancIdx)).LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((BaseDataItem)(messageId)).SaveToBinary(stream);
            ((BaseDataItem)(ancIdx)).SaveToBinary(stream);
        }
    }

}
