/*
 * Holds a sensor's zero point and scale factor, each a tMIVOMEX_UINT16, and copies them between a
 * 4-byte native buffer, a binary stream and a string list. Every conversion handles zeroPointVal
 * first and scaleFactor second. zeroPointVal sits at byte offset 0 and scaleFactor at offset 2, so
 * GetChildItems, the save methods and the load methods must keep that same order for a value to
 * round-trip.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Sensor Control Configuration", "")]
    public class tMIVOMEX_MSG_SSB_SCALE_ZERO_POINT : BaseDataItem
    {
        [DataItem("ZERO_PT_SEN1", "* Zero Point Value for sensor *")]
        public tMIVOMEX_UINT16 zeroPointVal = new tMIVOMEX_UINT16();
        [DataItem("SF_SEN1", "* Scale Factor (sensitivity) for sensor *")]
        public tMIVOMEX_UINT16 scaleFactor = new tMIVOMEX_UINT16();

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Both fields receive the full buffer size rather than their own two-byte span, and
            // scaleFactor's pointer is the buffer start plus 2, right after the zero point.
            IntPtr destination = new IntPtr(native.ToPointer());
            this.zeroPointVal.FromNative(destination, fullNativeSize);
            IntPtr scaleFactorPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 2));
            this.scaleFactor.FromNative(scaleFactorPtr, fullNativeSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.zeroPointVal);
            list.Add(this.scaleFactor);
            return list;
        }

        public override int GetNativeSize()
        {
            // Must cover the bytes ToNative writes, offsets 0 through 3, or a buffer sized from
            // this value would be too short.
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Returns false as soon as zeroPointVal fails, so scaleFactor is never read and keeps
            // its earlier value.
            if (!this.zeroPointVal.LoadFromBinary(stream))
            {
                return false;
            }
            return this.scaleFactor.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The shared index pointer lets scaleFactor continue from wherever zeroPointVal leaves
            // the position in the list.
            if (!this.zeroPointVal.LoadFromStringList(strings, index))
            {
                return false;
            }
            return this.scaleFactor.LoadFromStringList(strings, index);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The order must match LoadFromBinary, which reads zeroPointVal first.
            this.zeroPointVal.SaveToBinary(stream);
            this.scaleFactor.SaveToBinary(stream);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            this.zeroPointVal.SaveToStringList(strings);
            this.scaleFactor.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr destination = new IntPtr(native.ToPointer());
            this.zeroPointVal.ToNative(destination);
            IntPtr scaleFactorPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 2));
            this.scaleFactor.ToNative(scaleFactorPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SCALE_ZERO_POINT rhs = obj as tMIVOMEX_MSG_SSB_SCALE_ZERO_POINT;
            if (rhs == null)
            {
                return false;
            }
            if (!this.zeroPointVal.Equals(rhs.zeroPointVal))
            {
                return false;
            }
            if (!this.scaleFactor.Equals(rhs.scaleFactor))
            {
                return false;
            }
            return true;
        }
    }
}
