/*
 * Converts a seven-byte native record: a one-byte subTechType followed by bssid, a byte array of
 * six elements. It mirrors the same data in string-list, binary and child-list forms. Every method
 * handles subTechType first and bssid second. It passes bssid to ArrayType as a single unit
 * instead of going element by element.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItem("WiFi Harvest Report Access Point", "")]
    public class tWIFI_Ap : BaseDataItem
    {
        [DataItem("technology Identifier", "")]
        public tMIVOMEX_UINT8 subTechType = new tMIVOMEX_UINT8();

        /// <summary>
        /// The constructor argument fixes this at six elements, and GetNativeSize and the native
        /// offsets rely on that count of one-byte elements.
        /// </summary>
        [DataItem("BSSID", "")]
        public ArrayType<tMIVOMEX_UINT8> bssid = new ArrayType<tMIVOMEX_UINT8>(6);


        /// <summary>
        /// subTechType is read at offset 0, and bssid starts right after it at offset 1 with no
        /// gap.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var parameter = new IntPtr(native.ToPointer());
            subTechType.FromNative(parameter, fullNativeSize);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 1));
            bssid.FromNative(parameter1, fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            var parameter = new IntPtr(native.ToPointer());
            subTechType.ToNative(parameter);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 1));
            bssid.ToNative(parameter1);
        }

        /// <summary>
        /// 7 is one byte of subTechType plus six one-byte bssid elements, so changing the array
        /// length means changing this.
        /// </summary>
        public override int GetNativeSize()
        {
            return 7;
        }


        /// <summary>
        /// If subTechType fails to load, it returns false at once and does not try bssid.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (!((SimpleDataItem)(subTechType)).LoadFromStringList(strings, ref index))
                return false;
            return bssid.LoadFromStringList(strings, ref index);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)(subTechType)).SaveToStringList(strings);
            bssid.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or a non-tWIFI_Ap object gives false. Otherwise subTechType must match, and the
        /// element comparison is left to bssid's Equals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tWIFI_Ap castObj = obj as tWIFI_Ap;
            if (castObj == null) return false;
            if (!subTechType.Equals(castObj.subTechType))
                return false;
            return bssid.Equals(castObj.bssid);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            var childItems = new List<BaseDataItem>();
            childItems.Add((BaseDataItem)(subTechType));
            childItems.Add((BaseDataItem)(bssid));
            return childItems;
        }

        /// <summary>
        /// Reads in the same order SaveToBinary writes, and skips bssid if subTechType fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((BaseDataItem)(subTechType)).LoadFromBinary(stream))
                return false;
            return bssid.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((BaseDataItem)(subTechType)).SaveToBinary(stream);
            bssid.SaveToBinary(stream);
        }
    }

}
