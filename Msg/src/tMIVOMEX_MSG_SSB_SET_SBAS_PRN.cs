/*
 * Holds five one-byte SBAS settings: prnOrRegion, mode and regionPRN as tMIVOMEX_UINT8, and
 * flagBits and region as tMIVOMEX_INT8. It copies them between a 5-byte native buffer, a binary
 * stream and a string list, placing them at byte offsets 0 through 4 in declaration order. Every
 * method, including GetChildItems and Equals, walks the fields in that same order. A field that is
 * added or moved must be changed in all of them together for saved data to load back correctly.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Set SBAS Parameters", "")]
    public class tMIVOMEX_MSG_SSB_SET_SBAS_PRN : BaseDataItem
    {
        [DataItem("SBAS PRN", "")]
        public tMIVOMEX_UINT8 prnOrRegion = new tMIVOMEX_UINT8();
        [DataItem("SBAS Mode", "")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
        [DataItem("Flag Bits", "")]
        public tMIVOMEX_INT8 flagBits = new tMIVOMEX_INT8();
        [DataItem("Region", "")]
        public tMIVOMEX_INT8 region = new tMIVOMEX_INT8();
        [DataItem("Region PRN", "")]
        public tMIVOMEX_UINT8 regionPRN = new tMIVOMEX_UINT8();

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr prnOrRegionPtr = new IntPtr(native.ToPointer());
            this.prnOrRegion.FromNative(prnOrRegionPtr, fullNativeSize);
            // Each following field sits one byte after the previous one: mode at +1, flagBits at
            // +2, region at +3 and regionPRN at +4. Each receives the unchanged fullNativeSize.
            IntPtr pointer = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.mode.FromNative(pointer, fullNativeSize);
            IntPtr intPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 2));
            this.flagBits.FromNative(intPtr, fullNativeSize);
            IntPtr destination = new IntPtr((void*) (((byte*) native.ToPointer()) + 3));
            this.region.FromNative(destination, fullNativeSize);
            IntPtr regionPRNPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 4));
            this.regionPRN.FromNative(regionPRNPtr, fullNativeSize);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.prnOrRegion);
            list.Add(this.mode);
            list.Add(this.flagBits);
            list.Add(this.region);
            list.Add(this.regionPRN);
            return list;
        }

        public override int GetNativeSize()
        {
            // Five fields of one byte each. The highest offset written by ToNative is 4, so the
            // buffer must hold at least this many bytes.
            return 5;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Each field must load before the next is tried. For example, a failure at region
            // returns false with prnOrRegion, mode and flagBits already updated and regionPRN
            // untouched.
            if (!this.prnOrRegion.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.mode.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.flagBits.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.region.LoadFromBinary(stream))
            {
                return false;
            }
            return this.regionPRN.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // All five calls share one index pointer, so each field reads from the list position
            // the previous one leaves.
            if (!this.prnOrRegion.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!this.mode.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!this.flagBits.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!this.region.LoadFromStringList(strings, index))
            {
                return false;
            }
            return this.regionPRN.LoadFromStringList(strings, index);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Written in the same field order LoadFromBinary reads, so reordering either side
            // would shift values into the wrong fields.
            this.prnOrRegion.SaveToBinary(stream);
            this.mode.SaveToBinary(stream);
            this.flagBits.SaveToBinary(stream);
            this.region.SaveToBinary(stream);
            this.regionPRN.SaveToBinary(stream);
        }

        public override void SaveToStringList(IList<string> strings)
        {
            // Saves in the order LoadFromStringList reads back.
            this.prnOrRegion.SaveToStringList(strings);
            this.mode.SaveToStringList(strings);
            this.flagBits.SaveToStringList(strings);
            this.region.SaveToStringList(strings);
            this.regionPRN.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            // Mirrors FromNative offset for offset, and the two must keep identical offsets for a
            // buffer to round-trip.
            IntPtr prnOrRegionPtr = new IntPtr(native.ToPointer());
            this.prnOrRegion.ToNative(prnOrRegionPtr);
            IntPtr pointer = new IntPtr((void*) (((byte*) native.ToPointer()) + 1));
            this.mode.ToNative(pointer);
            IntPtr intPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 2));
            this.flagBits.ToNative(intPtr);
            IntPtr destination = new IntPtr((void*) (((byte*) native.ToPointer()) + 3));
            this.region.ToNative(destination);
            IntPtr regionPRNPtr = new IntPtr((void*) (((byte*) native.ToPointer()) + 4));
            this.regionPRN.ToNative(regionPRNPtr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares the five fields in declaration order and stops at the first mismatch. Null
            // or another type gives false.
            tMIVOMEX_MSG_SSB_SET_SBAS_PRN rhs = obj as tMIVOMEX_MSG_SSB_SET_SBAS_PRN;
            if (rhs == null)
            {
                return false;
            }
            if (!this.prnOrRegion.Equals(rhs.prnOrRegion))
            {
                return false;
            }
            if (!this.mode.Equals(rhs.mode))
            {
                return false;
            }
            if (!this.flagBits.Equals(rhs.flagBits))
            {
                return false;
            }
            if (!this.region.Equals(rhs.region))
            {
                return false;
            }
            if (!this.regionPRN.Equals(rhs.regionPRN))
            {
                return false;
            }
            return true;
        }
    }
}
