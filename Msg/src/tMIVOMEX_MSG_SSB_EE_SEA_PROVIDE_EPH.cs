/*
 * Converts one ephemeris-provision message between a fixed native memory layout, a flat list of
 * strings, a binary stream and a list of child items. It holds a week value, a satellite mask,
 * eight extended ephemeris entries and one extended ionosphere block. Each conversion hands the
 * work to the four child items in the same order: week, mask, ephemeris array, iono. The native
 * layout is fixed at offsets 0, 4, 8 and 584 in a 592-byte block.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;

    [DataItem("Format", "")]
    public class tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH : BaseDataItem
    {
        /// <summary>
/// Week
/// unit: ""
/// </summary>
[DataItem("Week", "")]
public tMIVOMEX_UINT16 week = new tMIVOMEX_UINT16();
        /// <summary>
/// SV_MASK
/// unit: ""
/// </summary>
[DataItem("SV_MASK", "")]
public tMIVOMEX_UINT32 svid_mask = new tMIVOMEX_UINT32();
        /// <summary>
        /// Built with eight entries, and FromNative and ToNative always give it the 576 bytes from
        /// offset 8 to offset 584.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_EXTENDED_EPHEMERIS> extended_ephemeris = new ArrayType<tMIVOMEX_MSG_SSB_EXTENDED_EPHEMERIS>(8);
        public tMIVOMEX_MSG_SSB_EXTENDED_IONO extended_iono = new tMIVOMEX_MSG_SSB_EXTENDED_IONO();

        /// <summary>
        /// Reads each child from its fixed offset in the native block. The same fullNativeSize is
        /// passed unchanged to every child, not reduced by each child's offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pWeek = new IntPtr(native.ToPointer());
            this.week.FromNative(pWeek, fullNativeSize);
            IntPtr pSvid_mask = new IntPtr(((byte*)native.ToPointer() + 4));
            this.svid_mask.FromNative(pSvid_mask, fullNativeSize);
            // The array covers offsets 8 to 584, which is 576 bytes for the eight entries.
            IntPtr pExtended_ephemeris = new IntPtr(((byte*)native.ToPointer() + 8));
            this.extended_ephemeris.FromNative(pExtended_ephemeris, fullNativeSize);
            // The iono block covers the last 8 bytes, from 584 up to the 592 returned by
            // GetNativeSize.
            IntPtr pExtended_iono = new IntPtr(((byte*)native.ToPointer() + 584));
            this.extended_iono.FromNative(pExtended_iono, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets that FromNative reads, up to byte 592. The caller must
        /// therefore supply a buffer of at least GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr pWeek = new IntPtr(native.ToPointer());
            this.week.ToNative(pWeek);
            IntPtr pSvid_mask = new IntPtr(((byte*)native.ToPointer() + 4));
            this.svid_mask.ToNative(pSvid_mask);
            IntPtr pExtended_ephemeris = new IntPtr(((byte*)native.ToPointer() + 8));
            this.extended_ephemeris.ToNative(pExtended_ephemeris);
            IntPtr pExtended_iono = new IntPtr(((byte*)native.ToPointer() + 584));
            this.extended_iono.ToNative(pExtended_iono);
        }

        /// <summary>
        /// Must stay in step with the offsets above, since the last child starts at 584 and this
        /// returns 592.
        /// </summary>
        public override int GetNativeSize()
        {
            return 592;
        }

        /// <summary>
        /// Each child reads from strings at index and moves index forward. On the first failure
        /// this returns false. Children already loaded keep their new values, and index stays
        /// wherever the failing child left it.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (!this.week.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.svid_mask.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.extended_ephemeris.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.extended_iono.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends in the same order that LoadFromStringList reads, so that saved output can be
        /// loaded back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.week.SaveToStringList(strings);
            this.svid_mask.SaveToStringList(strings);
            this.extended_ephemeris.SaveToStringList(strings);
            this.extended_iono.SaveToStringList(strings);
        }

        /// <summary>
        /// Two messages are equal only when all four children compare equal. A null value or an
        /// object of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH other = obj as tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH;
            if (other == null)
            {
                return false;
            }
            if (!this.week.Equals(other.week))
            {
                return false;
            }
            if (!this.svid_mask.Equals(other.svid_mask))
            {
                return false;
            }
            if (!this.extended_ephemeris.Equals(other.extended_ephemeris))
            {
                return false;
            }
            if (!this.extended_iono.Equals(other.extended_iono))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a new list in serialization order, holding the live child objects rather than
        /// copies.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.week);
            items.Add(this.svid_mask);
            items.Add(this.extended_ephemeris);
            items.Add(this.extended_iono);
            return items;
        }

        /// <summary>
        /// Reads in the same order that SaveToBinary writes and stops at the first child that
        /// fails, leaving earlier children already updated.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.week.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.svid_mask.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.extended_ephemeris.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.extended_iono.LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.week.SaveToBinary(stream);
            this.svid_mask.SaveToBinary(stream);
            this.extended_ephemeris.SaveToBinary(stream);
            this.extended_iono.SaveToBinary(stream);
        }
    }
}
