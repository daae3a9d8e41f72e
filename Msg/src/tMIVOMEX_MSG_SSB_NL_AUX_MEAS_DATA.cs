/*
 * Holds one auxiliary measurement record of twenty-five typed fields and converts it between a
 * fixed 68-byte native block, an ordered list of strings, and a binary stream. Every conversion
 * walks the fields in declaration order and hands each value to the field object's own FromNative,
 * ToNative, LoadFromStringList, SaveToStringList, LoadFromBinary or SaveToBinary. Native
 * conversion puts each field at a hard-coded byte offset from the block start. String and binary
 * loading pass one shared position or stream from field to field, so each field starts where the
 * previous one stopped. Loading stops at the first field that reports failure, and equality and
 * child listing follow the same field order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// The DataItem attributes give the record and each field a name and a description. The
    /// declaration order below is the order every method processes the fields in. Adding, removing
    /// or moving a field therefore means changing every method and the native offsets together.
    /// </summary>
    [DataItem("Auxiliary Measurement", "")]
    public class tMIVOMEX_MSG_SSB_NL_AUX_MEAS_DATA : BaseDataItem
    {
        /// <summary>
        /// The four 8-bit fields sit back to back at native offsets 0, 1, 2 and 3.
        /// </summary>
        [DataItem("SV_PRN", "Satellite PRN number")]
        public tMIVOMEX_UINT8 sv_prn = new tMIVOMEX_UINT8();

        [DataItem("STATUS", "Tracker system status:")]
        public tMIVOMEX_UINT8 status = new tMIVOMEX_UINT8();

        [DataItem("Extended Status", "Tracker channel status:")]
        public tMIVOMEX_UINT8 extended_status = new tMIVOMEX_UINT8();

        [DataItem("Bit Sync Quality", "Confidence metric for bitsync")]
        public tMIVOMEX_UINT8 bit_sync_qual = new tMIVOMEX_UINT8();

        /// <summary>
        /// The 32-bit fields from here start at offsets 4, 8, 12 and 16, each four bytes past the
        /// previous one.
        /// </summary>
        [DataItem("Time Tag", "Measurement time tag (acqclk)")]
        public tMIVOMEX_UINT32 time_tag = new tMIVOMEX_UINT32();

        [DataItem("Code Phase", "Code Phase (2^-11 chip)")]
        public tMIVOMEX_UINT32 code_phase = new tMIVOMEX_UINT32();

        [DataItem("Carrier Phase", "Carrier Phase (L1 cycle)")]
        public tMIVOMEX_INT32 carrier_phase = new tMIVOMEX_INT32();

        [DataItem("Carrier Frequency", "Carrier Frequency (0.000476Hz)")]
        public tMIVOMEX_INT32 carrier_freq = new tMIVOMEX_INT32();

        /// <summary>
        /// The two 16-bit fields take offsets 20 and 22, so bit_num below starts at 24, which is a
        /// multiple of four again.
        /// </summary>
        [DataItem("Carrier Acceleration", "Doppler Rate (0.1m/s/s)")]
        public tMIVOMEX_INT16 carrier_accel = new tMIVOMEX_INT16();

        [DataItem("Millisecond number", "Millisecond number (0 to 19)")]
        public tMIVOMEX_INT16 ms_num = new tMIVOMEX_INT16();

        [DataItem("Bit number", "Bit number (0 to 30239999)")]
        public tMIVOMEX_INT32 bit_num = new tMIVOMEX_INT32();

        [DataItem("Code corrections", "For code smoothing (cycle)")]
        public tMIVOMEX_INT32 code_correction = new tMIVOMEX_INT32();

        [DataItem("Smoothed code", "For PR smoothing (2^-10 cycle)")]
        public tMIVOMEX_INT32 smooth_code = new tMIVOMEX_INT32();

        [DataItem("Code offset", "Code offset (2^-11 chip)")]
        public tMIVOMEX_INT32 code_offset = new tMIVOMEX_INT32();

        /// <summary>
        /// Four 16-bit fields fill offsets 40 to 47, followed by the two unsigned 16-bit sums at 48
        /// and 50.
        /// </summary>
        [DataItem("Pseudorange Noise", "Pseudorange noise estimate")]
        public tMIVOMEX_INT16 pseudorange_noise = new tMIVOMEX_INT16();

        [DataItem("Delta Range Quality", "Deltarange accuracy estimate")]
        public tMIVOMEX_INT16 delta_range_qual = new tMIVOMEX_INT16();

        [DataItem("Phase Lock Quality", "Phase lock accuracy estimate")]
        public tMIVOMEX_INT16 phase_lock_qual = new tMIVOMEX_INT16();

        [DataItem("Milliseconds uncertainty", "Millisecond uncertainty")]
        public tMIVOMEX_INT16 ms_uncertainty = new tMIVOMEX_INT16();

        [DataItem("Sum Abs I", "Sum |I| for this measurement")]
        public tMIVOMEX_UINT16 sum_abs_I = new tMIVOMEX_UINT16();

        [DataItem("Sum Abs Q", "Sum |Q| for this measurement")]
        public tMIVOMEX_UINT16 sum_abs_Q = new tMIVOMEX_UINT16();

        /// <summary>
        /// Placed at offset 52, directly after the 16-bit sums end at byte 51.
        /// </summary>
        [DataItem("SV Bit Number", "Bit number of last SV bit")]
        public tMIVOMEX_INT32 sv_bit_num = new tMIVOMEX_INT32();

        [DataItem("Mpath LOS Det Value", "Multipath line-of-sight detection value")]
        public tMIVOMEX_INT16 mp_los_det_value = new tMIVOMEX_INT16();

        [DataItem("Mpath Only Det Value", "Multipath-only line-of-sight detection value")]
        public tMIVOMEX_INT16 mp_only_det_value = new tMIVOMEX_INT16();

        /// <summary>
        /// This single byte sits at offset 60; offsets 61 to 63 belong to no field and are skipped
        /// by both native methods.
        /// </summary>
        [DataItem("Recovery Status", "Recovery status:")]
        public tMIVOMEX_UINT8 recovery_status = new tMIVOMEX_UINT8();

        /// <summary>
        /// Starts at offset 64, the next multiple of four after 61, and closes the 68-byte native
        /// block.
        /// </summary>
        [DataItem("SW Time Uncertainty", "SW time uncertainty (usec)")]
        public tMIVOMEX_UINT32 sw_time_uncertainty = new tMIVOMEX_UINT32();

        /// <summary>
        /// Reads every field from the block at native. Each address is the block start plus that
        /// field's fixed byte offset, not a running cursor, so the offsets must stay in step with
        /// ToNative and GetNativeSize. The same fullNativeSize goes unchanged to every field
        /// whatever its offset, so it describes the whole block, not the bytes left after a field.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Reassigned for each field from the block start, so no field's address depends on the
            // one before it.
            IntPtr position;

            // Offset 0 needs no arithmetic, so the start pointer is used as is.
            position = new IntPtr(native.ToPointer());
            sv_prn.FromNative(position, fullNativeSize);

            // Casting to byte* makes the addition count in bytes; with a wider pointer type, +1
            // would step by that type's size instead.
            position = new IntPtr((byte*)native.ToPointer() + 1);
            status.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 2);
            extended_status.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 3);
            bit_sync_qual.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 4);
            time_tag.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 8);
            code_phase.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 12);
            carrier_phase.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 16);
            carrier_freq.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 20);
            // First 16-bit field; from here offsets step by two until the next 32-bit value at 24.
            carrier_accel.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 22);
            ms_num.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 24);
            bit_num.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 28);
            code_correction.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 32);
            smooth_code.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 36);
            code_offset.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 40);
            pseudorange_noise.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 42);
            delta_range_qual.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 44);
            phase_lock_qual.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 46);
            ms_uncertainty.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 48);
            sum_abs_I.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 50);
            sum_abs_Q.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 52);
            sv_bit_num.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 56);
            mp_los_det_value.FromNative(position, fullNativeSize);

            position = new IntPtr((byte*)native.ToPointer() + 58);
            mp_only_det_value.FromNative(position, fullNativeSize);

            // After this one-byte field at 60, the next read jumps to 64, so bytes 61 to 63 are
            // never read.
            position = new IntPtr((byte*)native.ToPointer() + 60);
            recovery_status.FromNative(position, fullNativeSize);

            // Last read: a 32-bit value at 64 ends at byte 67, which is why GetNativeSize reports
            // 68.
            position = new IntPtr((byte*)native.ToPointer() + 64);
            sw_time_uncertainty.FromNative(position, fullNativeSize);
        }

        /// <summary>
        /// Writes every field into memory at native, using the same offsets as FromNative. Reading
        /// a block and then writing it puts each value back in its place. The caller must supply at
        /// least GetNativeSize bytes, because nothing here checks the length. Bytes 61 to 63 are
        /// not written and keep whatever the buffer held before.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // As in FromNative, each address comes from the block start plus a fixed offset, not
            // from the previous field's end.
            IntPtr position;

            position = new IntPtr(native.ToPointer());
            sv_prn.ToNative(position);

            // The byte* cast keeps the offsets in bytes, exactly matching the reads in FromNative.
            position = new IntPtr((byte*)native.ToPointer() + 1);
            status.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 2);
            extended_status.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 3);
            bit_sync_qual.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 4);
            time_tag.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 8);
            code_phase.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 12);
            carrier_phase.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 16);
            carrier_freq.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 20);
            // The 16-bit fields at 20 and 22 must keep the same offsets as in FromNative, or
            // values would be written into a neighbouring field.
            carrier_accel.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 22);
            ms_num.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 24);
            bit_num.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 28);
            code_correction.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 32);
            smooth_code.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 36);
            code_offset.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 40);
            pseudorange_noise.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 42);
            delta_range_qual.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 44);
            phase_lock_qual.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 46);
            ms_uncertainty.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 48);
            sum_abs_I.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 50);
            sum_abs_Q.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 52);
            sv_bit_num.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 56);
            mp_los_det_value.ToNative(position);

            position = new IntPtr((byte*)native.ToPointer() + 58);
            mp_only_det_value.ToNative(position);

            // Written at 60; the following write jumps to 64, leaving the three bytes between
            // untouched.
            position = new IntPtr((byte*)native.ToPointer() + 60);
            recovery_status.ToNative(position);

            // The final write covers bytes 64 to 67, so the buffer must hold the full 68 bytes.
            position = new IntPtr((byte*)native.ToPointer() + 64);
            sw_time_uncertainty.ToNative(position);
        }

        /// <summary>
        /// Fixed size of the native layout: the last field starts at offset 64, and a 32-bit value
        /// takes four bytes, giving 68. A buffer given to ToNative needs at least this many bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 68;
        }

        /// <summary>
        /// The U1 marshal attribute makes the bool cross into native code as a single byte. Fields
        /// load from strings in declaration order. index is passed as a pointer, so wherever one
        /// field leaves it becomes the next field's starting point. On the first field that returns
        /// false, the method returns false at once: fields already loaded keep their new values and
        /// later fields keep their old ones.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!sv_prn.LoadFromStringList(strings, index))
                return false;

            if (!status.LoadFromStringList(strings, index))
                return false;

            if (!extended_status.LoadFromStringList(strings, index))
                return false;

            if (!bit_sync_qual.LoadFromStringList(strings, index))
                return false;

            if (!time_tag.LoadFromStringList(strings, index))
                return false;

            if (!code_phase.LoadFromStringList(strings, index))
                return false;

            if (!carrier_phase.LoadFromStringList(strings, index))
                return false;

            if (!carrier_freq.LoadFromStringList(strings, index))
                return false;

            if (!carrier_accel.LoadFromStringList(strings, index))
                return false;

            if (!ms_num.LoadFromStringList(strings, index))
                return false;

            if (!bit_num.LoadFromStringList(strings, index))
                return false;

            if (!code_correction.LoadFromStringList(strings, index))
                return false;

            if (!smooth_code.LoadFromStringList(strings, index))
                return false;

            if (!code_offset.LoadFromStringList(strings, index))
                return false;

            if (!pseudorange_noise.LoadFromStringList(strings, index))
                return false;

            if (!delta_range_qual.LoadFromStringList(strings, index))
                return false;

            if (!phase_lock_qual.LoadFromStringList(strings, index))
                return false;

            if (!ms_uncertainty.LoadFromStringList(strings, index))
                return false;

            if (!sum_abs_I.LoadFromStringList(strings, index))
                return false;

            if (!sum_abs_Q.LoadFromStringList(strings, index))
                return false;

            if (!sv_bit_num.LoadFromStringList(strings, index))
                return false;

            if (!mp_los_det_value.LoadFromStringList(strings, index))
                return false;

            if (!mp_only_det_value.LoadFromStringList(strings, index))
                return false;

            if (!recovery_status.LoadFromStringList(strings, index))
                return false;

            // The last field's result becomes the method's result, so true means all twenty-five
            // fields loaded.
            return sw_time_uncertainty.LoadFromStringList(strings, index);
        }

        /// <summary>
        /// Appends each field's strings in the same order LoadFromStringList reads them, so a list
        /// saved here loads back field for field. Reordering one method without the other shifts
        /// every later value into the wrong field.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            sv_prn.SaveToStringList(strings);
            status.SaveToStringList(strings);
            extended_status.SaveToStringList(strings);
            bit_sync_qual.SaveToStringList(strings);
            time_tag.SaveToStringList(strings);
            code_phase.SaveToStringList(strings);
            carrier_phase.SaveToStringList(strings);
            carrier_freq.SaveToStringList(strings);
            carrier_accel.SaveToStringList(strings);
            ms_num.SaveToStringList(strings);
            bit_num.SaveToStringList(strings);
            code_correction.SaveToStringList(strings);
            smooth_code.SaveToStringList(strings);
            code_offset.SaveToStringList(strings);
            pseudorange_noise.SaveToStringList(strings);
            delta_range_qual.SaveToStringList(strings);
            phase_lock_qual.SaveToStringList(strings);
            ms_uncertainty.SaveToStringList(strings);
            sum_abs_I.SaveToStringList(strings);
            sum_abs_Q.SaveToStringList(strings);
            sv_bit_num.SaveToStringList(strings);
            mp_los_det_value.SaveToStringList(strings);
            mp_only_det_value.SaveToStringList(strings);
            recovery_status.SaveToStringList(strings);
            sw_time_uncertainty.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns true only when obj is this class or a class derived from it and all twenty-five
        /// fields compare equal through their own Equals. Comparison stops at the first field that
        /// differs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // as yields null both for a null obj and for an object of an unrelated type, so the
            // single check below covers both cases.
            tMIVOMEX_MSG_SSB_NL_AUX_MEAS_DATA p = obj as tMIVOMEX_MSG_SSB_NL_AUX_MEAS_DATA;
            // Casting to object forces a reference comparison and bypasses any == operator
            // overload.
            if ((object)p == null)
            {
                return false;
            }

            if (!sv_prn.Equals(p.sv_prn))
                return false;

            if (!status.Equals(p.status))
                return false;

            if (!extended_status.Equals(p.extended_status))
                return false;

            if (!bit_sync_qual.Equals(p.bit_sync_qual))
                return false;

            if (!time_tag.Equals(p.time_tag))
                return false;

            if (!code_phase.Equals(p.code_phase))
                return false;

            if (!carrier_phase.Equals(p.carrier_phase))
                return false;

            if (!carrier_freq.Equals(p.carrier_freq))
                return false;

            if (!carrier_accel.Equals(p.carrier_accel))
                return false;

            if (!ms_num.Equals(p.ms_num))
                return false;

            if (!bit_num.Equals(p.bit_num))
                return false;

            if (!code_correction.Equals(p.code_correction))
                return false;

            if (!smooth_code.Equals(p.smooth_code))
                return false;

            if (!code_offset.Equals(p.code_offset))
                return false;

            if (!pseudorange_noise.Equals(p.pseudorange_noise))
                return false;

            if (!delta_range_qual.Equals(p.delta_range_qual))
                return false;

            if (!phase_lock_qual.Equals(p.phase_lock_qual))
                return false;

            if (!ms_uncertainty.Equals(p.ms_uncertainty))
                return false;

            if (!sum_abs_I.Equals(p.sum_abs_I))
                return false;

            if (!sum_abs_Q.Equals(p.sum_abs_Q))
                return false;

            if (!sv_bit_num.Equals(p.sv_bit_num))
                return false;

            if (!mp_los_det_value.Equals(p.mp_los_det_value))
                return false;

            if (!mp_only_det_value.Equals(p.mp_only_det_value))
                return false;

            if (!recovery_status.Equals(p.recovery_status))
                return false;

            // The last field decides the result once every earlier field has matched.
            return sw_time_uncertainty.Equals(p.sw_time_uncertainty);
        }

        /// <summary>
        /// Builds a new list on each call, holding the field objects in declaration order. The
        /// fields can then be traversed as BaseDataItem values in the same order the serializers
        /// use. Adding to or removing from the returned list does not change which fields the
        /// record has.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(sv_prn);
            list.Add(status);
            list.Add(extended_status);
            list.Add(bit_sync_qual);
            list.Add(time_tag);
            list.Add(code_phase);
            list.Add(carrier_phase);
            list.Add(carrier_freq);
            list.Add(carrier_accel);
            list.Add(ms_num);
            list.Add(bit_num);
            list.Add(code_correction);
            list.Add(smooth_code);
            list.Add(code_offset);
            list.Add(pseudorange_noise);
            list.Add(delta_range_qual);
            list.Add(phase_lock_qual);
            list.Add(ms_uncertainty);
            list.Add(sum_abs_I);
            list.Add(sum_abs_Q);
            list.Add(sv_bit_num);
            list.Add(mp_los_det_value);
            list.Add(mp_only_det_value);
            list.Add(recovery_status);
            list.Add(sw_time_uncertainty);

            return list;
        }

        /// <summary>
        /// Reads the fields from stream in declaration order, each starting where the previous
        /// field finished. As with LoadFromStringList, the first failing field makes the method
        /// return false. Earlier fields keep their new values and later fields keep their old ones.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sv_prn.LoadFromBinary(stream))
                return false;

            if (!status.LoadFromBinary(stream))
                return false;

            if (!extended_status.LoadFromBinary(stream))
                return false;

            if (!bit_sync_qual.LoadFromBinary(stream))
                return false;

            if (!time_tag.LoadFromBinary(stream))
                return false;

            if (!code_phase.LoadFromBinary(stream))
                return false;

            if (!carrier_phase.LoadFromBinary(stream))
                return false;

            if (!carrier_freq.LoadFromBinary(stream))
                return false;

            if (!carrier_accel.LoadFromBinary(stream))
                return false;

            if (!ms_num.LoadFromBinary(stream))
                return false;

            if (!bit_num.LoadFromBinary(stream))
                return false;

            if (!code_correction.LoadFromBinary(stream))
                return false;

            if (!smooth_code.LoadFromBinary(stream))
                return false;

            if (!code_offset.LoadFromBinary(stream))
                return false;

            if (!pseudorange_noise.LoadFromBinary(stream))
                return false;

            if (!delta_range_qual.LoadFromBinary(stream))
                return false;

            if (!phase_lock_qual.LoadFromBinary(stream))
                return false;

            if (!ms_uncertainty.LoadFromBinary(stream))
                return false;

            if (!sum_abs_I.LoadFromBinary(stream))
                return false;

            if (!sum_abs_Q.LoadFromBinary(stream))
                return false;

            if (!sv_bit_num.LoadFromBinary(stream))
                return false;

            if (!mp_los_det_value.LoadFromBinary(stream))
                return false;

            if (!mp_only_det_value.LoadFromBinary(stream))
                return false;

            if (!recovery_status.LoadFromBinary(stream))
                return false;

            // The last field's result is the overall result, so true means every field was read.
            return sw_time_uncertainty.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes the fields in the same order LoadFromBinary reads them, which lets a saved record
        /// load back with each value in its own field. A change to the order here must be made in
        /// LoadFromBinary as well.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sv_prn.SaveToBinary(stream);
            status.SaveToBinary(stream);
            extended_status.SaveToBinary(stream);
            bit_sync_qual.SaveToBinary(stream);
            time_tag.SaveToBinary(stream);
            code_phase.SaveToBinary(stream);
            carrier_phase.SaveToBinary(stream);
            carrier_freq.SaveToBinary(stream);
            carrier_accel.SaveToBinary(stream);
            ms_num.SaveToBinary(stream);
            bit_num.SaveToBinary(stream);
            code_correction.SaveToBinary(stream);
            smooth_code.SaveToBinary(stream);
            code_offset.SaveToBinary(stream);
            pseudorange_noise.SaveToBinary(stream);
            delta_range_qual.SaveToBinary(stream);
            phase_lock_qual.SaveToBinary(stream);
            ms_uncertainty.SaveToBinary(stream);
            sum_abs_I.SaveToBinary(stream);
            sum_abs_Q.SaveToBinary(stream);
            sv_bit_num.SaveToBinary(stream);
            mp_los_det_value.SaveToBinary(stream);
            mp_only_det_value.SaveToBinary(stream);
            recovery_status.SaveToBinary(stream);
            sw_time_uncertainty.SaveToBinary(stream);
        }
    }
}
