/*
 * Mirrors a fixed 52-byte native record of test-mode tracking statistics and carries it between
 * four forms: raw unmanaged memory, a flat list of strings, a binary stream, and a list of child
 * items for generic walkers. The field objects are created once with the instance and shared by
 * every path, so values read by one path are the ones another path writes out. Each conversion
 * method visits the seventeen fields in declaration order and passes the work to the field itself.
 * Adding, removing or reordering a field therefore means editing every method, and for the native
 * pair also the byte offsets and the size returned by GetNativeSize.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Display name for the whole record; its description is left empty.
    /// </summary>
    [DataItem("Test Mode 2/3/4", "")]
    public class tMIVOMEX_MSG_SSB_TEST_MODE_DATA : BaseDataItem
    {
        [DataItem("SV ID", "fixed SVid to search on all channels")]
        public tMIVOMEX_UINT16 svid = new tMIVOMEX_UINT16();

        [DataItem("Period", "number of seconds statistics are")]
        public tMIVOMEX_UINT16 period = new tMIVOMEX_UINT16();

        [DataItem("Bit Sync Time", "time to first bit synch")]
        public tMIVOMEX_UINT16 bit_synch_time = new tMIVOMEX_UINT16();

        [DataItem("Bit Count", "Count of data bits came out during a")]
        public tMIVOMEX_UINT16 bit_count = new tMIVOMEX_UINT16();

        [DataItem("Poor Status", "Count of 100ms periods tracker spent in")]
        public tMIVOMEX_UINT16 poor_status_count = new tMIVOMEX_UINT16();

        [DataItem("Good Status", "Count of 100ms periods tracker spent in")]
        public tMIVOMEX_UINT16 good_status_count = new tMIVOMEX_UINT16();

        [DataItem("Parity Error Count", "Number of word parity errors")]
        public tMIVOMEX_UINT16 parity_error_count = new tMIVOMEX_UINT16();

        [DataItem("Lost VCO Count", "number of msec VCO lock loss was")]
        public tMIVOMEX_UINT16 lost_vco_count = new tMIVOMEX_UINT16();


        [DataItem("Frame Sync Time", "time to first frame synch")]
        public tMIVOMEX_UINT16 frame_synch_time = new tMIVOMEX_UINT16();


        /// <summary>
        /// The four signed fields whose descriptions give 0.1 units are built with 10, while the
        /// plain INT16 and INT32 fields below take no constructor argument.
        /// </summary>
        [DataItem("C/N0 Mean", "c/No mean in 0.1 dB-Hz")]
        public tMIVOMEX_INT16_S cno_mean = new tMIVOMEX_INT16_S(10);

        [DataItem("C/N0 Sigma", "c/No sigma in 0.1 dB")]
        public tMIVOMEX_INT16_S cno_sigma = new tMIVOMEX_INT16_S(10);


        [DataItem("Clock Drift Change", "clock drift in 0.1 Hz")]
        public tMIVOMEX_INT16_S clock_drift = new tMIVOMEX_INT16_S(10);

        /// <summary>
        /// Declared as a 32-bit type, so it fills four bytes at offset 24 in the native layout,
        /// unlike the 16-bit fields before it.
        /// </summary>
        [DataItem("Clock Drift", "average clock offset in 0.1 Hz")]
        public tMIVOMEX_INT32_S clock_offset_mean = new tMIVOMEX_INT32_S(10);


        [DataItem("Reserved1", "bad bit count out of 10,000")]
        public tMIVOMEX_INT16 bad_1khz_bit_count = new tMIVOMEX_INT16();

        [DataItem("Reserved2", "phase noise estimate I20ms sum")]
        public tMIVOMEX_INT32 abs_i20ms = new tMIVOMEX_INT32();

        [DataItem("Reserved3", "phase noise estimate Q1ms sum")]
        public tMIVOMEX_INT32 abs_q1ms = new tMIVOMEX_INT32();

        /// <summary>
        /// Three 32-bit slots that fill the last 12 bytes of the record, offsets 40 to 51.
        /// </summary>
        [DataItem("Reserved4", "")]
        public ArrayType<tMIVOMEX_INT32> reserved = new ArrayType<tMIVOMEX_INT32>(3);

        /// <summary>
        /// Reads each field from a fixed byte offset in the native buffer. Offsets run 0, 2, … 22
        /// for the twelve 16-bit fields, then 24 for the 32-bit clock_offset_mean, 28 for
        /// bad_1khz_bit_count, and 32, 36, 40 for the rest. No field reads bytes 30 and 31.
        /// fullNativeSize is passed unchanged to every field rather than reduced by the field's
        /// offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // The first field sits at offset 0, so the pointer is used without adding anything.
            svid.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            period.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
            bit_synch_time.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
            bit_count.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
            poor_status_count.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
            good_status_count.FromNative(new IntPtr((byte*)native.ToPointer() + 10), fullNativeSize);
            parity_error_count.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
            lost_vco_count.FromNative(new IntPtr((byte*)native.ToPointer() + 14), fullNativeSize);
            frame_synch_time.FromNative(new IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
            cno_mean.FromNative(new IntPtr((byte*)native.ToPointer() + 18), fullNativeSize);
            cno_sigma.FromNative(new IntPtr((byte*)native.ToPointer() + 20), fullNativeSize);
            clock_drift.FromNative(new IntPtr((byte*)native.ToPointer() + 22), fullNativeSize);
            clock_offset_mean.FromNative(new IntPtr((byte*)native.ToPointer() + 24), fullNativeSize);
            // bad_1khz_bit_count takes only bytes 28 and 29; the next field starts at 32, leaving
            // a two-byte gap.
            bad_1khz_bit_count.FromNative(new IntPtr((byte*)native.ToPointer() + 28), fullNativeSize);
            abs_i20ms.FromNative(new IntPtr((byte*)native.ToPointer() + 32), fullNativeSize);
            abs_q1ms.FromNative(new IntPtr((byte*)native.ToPointer() + 36), fullNativeSize);
            // 40 plus three 4-byte elements ends at 52, matching GetNativeSize.
            reserved.FromNative(new IntPtr((byte*)native.ToPointer() + 40), fullNativeSize);
        }
        /// <summary>
        /// Writes each field at the same offsets FromNative reads, so a buffer filled here reads
        /// back field for field. Bytes 30 and 31 are never written and keep whatever the caller's
        /// buffer already held. The buffer must hold at least 52 bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            svid.ToNative(new IntPtr(native.ToPointer()));
            period.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
            bit_synch_time.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
            bit_count.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
            poor_status_count.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
            good_status_count.ToNative(new IntPtr((byte*)native.ToPointer() + 10));
            parity_error_count.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
            lost_vco_count.ToNative(new IntPtr((byte*)native.ToPointer() + 14));
            frame_synch_time.ToNative(new IntPtr((byte*)native.ToPointer() + 16));
            cno_mean.ToNative(new IntPtr((byte*)native.ToPointer() + 18));
            cno_sigma.ToNative(new IntPtr((byte*)native.ToPointer() + 20));
            clock_drift.ToNative(new IntPtr((byte*)native.ToPointer() + 22));
            clock_offset_mean.ToNative(new IntPtr((byte*)native.ToPointer() + 24));
            bad_1khz_bit_count.ToNative(new IntPtr((byte*)native.ToPointer() + 28));
            abs_i20ms.ToNative(new IntPtr((byte*)native.ToPointer() + 32));
            abs_q1ms.ToNative(new IntPtr((byte*)native.ToPointer() + 36));
            reserved.ToNative(new IntPtr((byte*)native.ToPointer() + 40));
        }

        /// <summary>
        /// 52 is the end of the last field: reserved starts at 40 and spans 3 × 4 bytes. It
        /// includes the two unused bytes after bad_1khz_bit_count. It must change together with the
        /// offsets in FromNative and ToNative.
        /// </summary>
        public override int GetNativeSize()
        {
            return 52;
        }

        /// <summary>
        /// Fills the fields from the string list in declaration order and returns false at the
        /// first field that reports failure. Fields loaded before that failure keep their new
        /// values; later fields keep their old ones. Every field receives the same index pointer
        /// rather than a copy, so any advance one field makes is what the next field starts from.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Order here must match SaveToStringList exactly, or a saved list loads into the wrong
            // fields.
            if (!svid.LoadFromStringList(strings, index)) return false;
            if (!period.LoadFromStringList(strings, index)) return false;
            if (!bit_synch_time.LoadFromStringList(strings, index)) return false;
            if (!bit_count.LoadFromStringList(strings, index)) return false;
            if (!poor_status_count.LoadFromStringList(strings, index)) return false;
            if (!good_status_count.LoadFromStringList(strings, index)) return false;
            if (!parity_error_count.LoadFromStringList(strings, index)) return false;
            if (!lost_vco_count.LoadFromStringList(strings, index)) return false;
            if (!frame_synch_time.LoadFromStringList(strings, index)) return false;
            if (!cno_mean.LoadFromStringList(strings, index)) return false;
            if (!cno_sigma.LoadFromStringList(strings, index)) return false;
            if (!clock_drift.LoadFromStringList(strings, index)) return false;
            if (!clock_offset_mean.LoadFromStringList(strings, index)) return false;
            if (!bad_1khz_bit_count.LoadFromStringList(strings, index)) return false;
            if (!abs_i20ms.LoadFromStringList(strings, index)) return false;
            if (!abs_q1ms.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends each field's text to the list in the order LoadFromStringList reads it back.
        /// Nothing is cleared first, so strings the caller already holds stay ahead of this
        /// record's output.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            svid.SaveToStringList(strings);
            period.SaveToStringList(strings);
            bit_synch_time.SaveToStringList(strings);
            bit_count.SaveToStringList(strings);
            poor_status_count.SaveToStringList(strings);
            good_status_count.SaveToStringList(strings);
            parity_error_count.SaveToStringList(strings);
            lost_vco_count.SaveToStringList(strings);
            frame_synch_time.SaveToStringList(strings);
            cno_mean.SaveToStringList(strings);
            cno_sigma.SaveToStringList(strings);
            clock_drift.SaveToStringList(strings);
            clock_offset_mean.SaveToStringList(strings);
            bad_1khz_bit_count.SaveToStringList(strings);
            abs_i20ms.SaveToStringList(strings);
            abs_q1ms.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for an object that is not this record type. Otherwise it
        /// compares the fields one by one and stops at the first mismatch. Equality therefore rests
        /// entirely on each field type's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_TEST_MODE_DATA o = obj as tMIVOMEX_MSG_SSB_TEST_MODE_DATA;
            if (o == null) return false;
            if (!svid.Equals(o.svid)) return false;
            if (!period.Equals(o.period)) return false;
            if (!bit_synch_time.Equals(o.bit_synch_time)) return false;
            if (!bit_count.Equals(o.bit_count)) return false;
            if (!poor_status_count.Equals(o.poor_status_count)) return false;
            if (!good_status_count.Equals(o.good_status_count)) return false;
            if (!parity_error_count.Equals(o.parity_error_count)) return false;
            if (!lost_vco_count.Equals(o.lost_vco_count)) return false;
            if (!frame_synch_time.Equals(o.frame_synch_time)) return false;
            if (!cno_mean.Equals(o.cno_mean)) return false;
            if (!cno_sigma.Equals(o.cno_sigma)) return false;
            if (!clock_drift.Equals(o.clock_drift)) return false;
            if (!clock_offset_mean.Equals(o.clock_offset_mean)) return false;
            if (!bad_1khz_bit_count.Equals(o.bad_1khz_bit_count)) return false;
            if (!abs_i20ms.Equals(o.abs_i20ms)) return false;
            if (!abs_q1ms.Equals(o.abs_q1ms)) return false;
            if (!reserved.Equals(o.reserved)) return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call that holds the field objects themselves, not copies.
        /// Editing an item taken from the list changes this record. The items appear in declaration
        /// order, the same order every other method walks.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> l = new List<BaseDataItem>();
            l.Add(svid);
            l.Add(period);
            l.Add(bit_synch_time);
            l.Add(bit_count);
            l.Add(poor_status_count);
            l.Add(good_status_count);
            l.Add(parity_error_count);
            l.Add(lost_vco_count);
            l.Add(frame_synch_time);
            l.Add(cno_mean);
            l.Add(cno_sigma);
            l.Add(clock_drift);
            l.Add(clock_offset_mean);
            l.Add(bad_1khz_bit_count);
            l.Add(abs_i20ms);
            l.Add(abs_q1ms);
            l.Add(reserved);
            return l;
        }

        /// <summary>
        /// Reads the fields one after another from the stream, with no offsets, so the byte order
        /// on disk follows declaration order. It returns false at the first field that reports
        /// failure, leaving earlier fields updated and later ones untouched. Unlike the native
        /// layout, nothing here skips the two unused bytes after bad_1khz_bit_count, so the binary
        /// form need not be 52 bytes.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!svid.LoadFromBinary(stream)) return false;
            if (!period.LoadFromBinary(stream)) return false;
            if (!bit_synch_time.LoadFromBinary(stream)) return false;
            if (!bit_count.LoadFromBinary(stream)) return false;
            if (!poor_status_count.LoadFromBinary(stream)) return false;
            if (!good_status_count.LoadFromBinary(stream)) return false;
            if (!parity_error_count.LoadFromBinary(stream)) return false;
            if (!lost_vco_count.LoadFromBinary(stream)) return false;
            if (!frame_synch_time.LoadFromBinary(stream)) return false;
            if (!cno_mean.LoadFromBinary(stream)) return false;
            if (!cno_sigma.LoadFromBinary(stream)) return false;
            if (!clock_drift.LoadFromBinary(stream)) return false;
            if (!clock_offset_mean.LoadFromBinary(stream)) return false;
            if (!bad_1khz_bit_count.LoadFromBinary(stream)) return false;
            if (!abs_i20ms.LoadFromBinary(stream)) return false;
            if (!abs_q1ms.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes the fields in the same order LoadFromBinary reads them. Keeping the two methods
        /// in step is what lets a saved record load back into the right fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            svid.SaveToBinary(stream);
            period.SaveToBinary(stream);
            bit_synch_time.SaveToBinary(stream);
            bit_count.SaveToBinary(stream);
            poor_status_count.SaveToBinary(stream);
            good_status_count.SaveToBinary(stream);
            parity_error_count.SaveToBinary(stream);
            lost_vco_count.SaveToBinary(stream);
            frame_synch_time.SaveToBinary(stream);
            cno_mean.SaveToBinary(stream);
            cno_sigma.SaveToBinary(stream);
            clock_drift.SaveToBinary(stream);
            clock_offset_mean.SaveToBinary(stream);
            bad_1khz_bit_count.SaveToBinary(stream);
            abs_i20ms.SaveToBinary(stream);
            abs_q1ms.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }

}
