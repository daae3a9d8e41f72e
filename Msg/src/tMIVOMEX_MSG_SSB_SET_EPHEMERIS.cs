/*
 * Wraps one two-dimensional block of 16-bit values, created as 3 by 15, and converts it between
 * native memory, string lists and binary streams. Every method hands its work to that single
 * array, which starts at byte 0 of the native buffer, and passes back the array's success or
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace Msg
{
    [DataItem("Set Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_SET_EPHEMERIS : BaseDataItem
    {
        
        /// <summary>
        /// 3 × 15 gives 45 elements, and at two bytes each that makes the 90 bytes GetNativeSize
        /// reports. Changing either dimension means changing that size as well.
        /// </summary>
        public ArrayType2<tMIVOMEX_UINT16> subframe = new ArrayType2<tMIVOMEX_UINT16>(3,15);
        
        public tMIVOMEX_MSG_SSB_SET_EPHEMERIS() {}

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr child = new IntPtr(native.ToPointer());
            subframe.FromNative(child, fullNativeSize);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr child = new IntPtr(native.ToPointer());
            subframe.ToNative(child);
        }

        public override int GetNativeSize()
        {
            return 90;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, Int32* index)
        {
            // The array moves the shared index forward itself, and a false from it is passed
            // straight back.
            if ( !subframe.LoadFromStringList(strings, index)) return false;
            return true;
        }

      
        public override void SaveToStringList(IList<string> strings)
        {
            subframe.SaveToStringList(strings);
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null and objects of other types both give false through the as cast.
            tMIVOMEX_MSG_SSB_SET_EPHEMERIS tmp = obj as tMIVOMEX_MSG_SSB_SET_EPHEMERIS;
            if (tmp == null) return false;

            if ( !subframe.Equals(tmp.subframe)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> child_items = new List<BaseDataItem>();

            child_items.Add(subframe);

            return child_items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!subframe.LoadFromBinary(stream)) return false;
            return true;
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            subframe.SaveToBinary(stream);
        }

    };
}
