/*
 * Converts one per-channel measurement record between a 72-byte native struct, a list of strings
 * and a binary stream, and also compares records and lists their fields. Every method visits the
 * same fifteen fields in declaration order and hands each field to its own typed wrapper, which
 * does the actual reading, writing or comparing. Only FromNative and ToNative use byte offsets,
 * and those offsets include alignment padding. The string and binary methods use no offsets and
 * follow field order alone. Each Save method and its matching Load method must keep the same field
 * order, or values read back land in the wrong fields.
 */
namespace Msg
{

    /// <summary>
    /// Every field is created where it is declared, so a freshly constructed instance can be saved,
    /// compared or listed at once, and the Load methods then overwrite those field objects in
    /// place.
    /// </summary>
    [DataItem("Navigation Library Measurement Data", "")]
    public class tMIVOMEX_MSG_SSB_NL_MEAS_DATA : BaseDataItem
    {
        /// <summary>
        /// Natively this one-byte field sits at offset 0, and bytes 1 to 3 are padding so that the
        /// four-byte Timetag after it starts on a 4-byte boundary.
        /// </summary>
        [DataItem("Channel", "Channel number which is tracking")]
        public tMIVOMEX_UINT8 Chnl = new tMIVOMEX_UINT8();
        [DataItem("Time Tag", "time in ms of the measurement block in")]
        public tMIVOMEX_UINT32 Timetag = new tMIVOMEX_UINT32();
        [DataItem("Satellite ID", "Acquired satellite id")]
        public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
        /// <summary>
        /// This is the first of three doubles; natively it starts at offset 16, the first 8-byte
        /// boundary after svid at offset 8.
        /// </summary>
        [DataItem("GPS Software Time", "GPS Time estimated by software (ms)")]
        public tMIVOMEX_DOUBLE gps_sw_time = new tMIVOMEX_DOUBLE();
        [DataItem("Pseudorange", "Pseudorange measurment in centimeters")]
        public tMIVOMEX_DOUBLE pseudorange = new tMIVOMEX_DOUBLE();
        [DataItem("Carrier Frequency", "Either delta PR normalized or freq from")]
        public tMIVOMEX_FLOAT carrier_freq = new tMIVOMEX_FLOAT();
        [DataItem("Carrier Phase", "The integrated carrier phase in")]
        public tMIVOMEX_DOUBLE carrier_phase = new tMIVOMEX_DOUBLE();
        [DataItem("Time in Track", "The count in ms of time in track for SV")]
        public tMIVOMEX_UINT16 time_in_track = new tMIVOMEX_UINT16();
        [DataItem("Sync Flags", "2 bits, bit 0: Coherent Integrat")]
        public tMIVOMEX_UINT8 sync_flags = new tMIVOMEX_UINT8();
        /// <summary>
        /// A fixed run of ten one-byte values that every method hands to the array wrapper as a
        /// single unit, never element by element.
        /// </summary>
        [DataItem("C/NO 1", "avg signal pwr of prev second in dB-Hz")]
        public ArrayType<tMIVOMEX_UINT8> cton = new ArrayType<tMIVOMEX_UINT8>(10);
        [DataItem("C/NO 2", "delta PR measurement interval for the")]
        public tMIVOMEX_UINT16 delta_range_interval = new tMIVOMEX_UINT16();
        [DataItem("C/NO 3", "mean time of delta PR interval in ms")]
        public tMIVOMEX_UINT16 mean_delta_range_time = new tMIVOMEX_UINT16();
        [DataItem("C/NO 4", "PR extrap time in ms to reach common")]
        public tMIVOMEX_INT16 extrapolation_time = new tMIVOMEX_INT16();
        [DataItem("C/NO 5", "cnt of phase errors > 60 deg measured in")]
        public tMIVOMEX_UINT8 phase_error_count = new tMIVOMEX_UINT8();
        [DataItem("C/NO 6", "cnt of power measurements < 28 dB-Hz in")]
        public tMIVOMEX_UINT8 low_power_count = new tMIVOMEX_UINT8();


        /// <summary>
        /// Nothing to do here, because every field is already initialised by its declaration.
        /// </summary>
        public tMIVOMEX_MSG_SSB_NL_MEAS_DATA() {}


        /// <summary>
        /// Reads each field from a fixed byte offset in the native block and passes fullNativeSize
        /// unchanged to every child. The last read is at offset 69, so the block must hold at least
        /// GetNativeSize() bytes, which is 72. The offsets here must match ToNative exactly, or a
        /// round trip moves values into other fields.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            // Chnl starts the struct at offset 0; bytes 1 to 3 are padding, which is why Timetag
            // is read at 4 and not at 1.
            System.IntPtr nativeChnl = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)(this.Chnl)).FromNative(nativeChnl, fullNativeSize);
            System.IntPtr nativeTimetag = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ((tMIVOMEX_UINT32)(this.Timetag)).FromNative(nativeTimetag, fullNativeSize);
            // svid takes byte 8. Bytes 9 to 15 are padding, so the next field, a double, starts at
            // the 8-byte boundary 16.
            System.IntPtr nativesvid = new System.IntPtr(((byte*)native.ToPointer()) + 8);
            ((tMIVOMEX_UINT8)(this.svid)).FromNative(nativesvid, fullNativeSize);
            System.IntPtr nativegps_sw_time = new System.IntPtr(((byte*)native.ToPointer()) + 16);
            ((tMIVOMEX_DOUBLE)(this.gps_sw_time)).FromNative(nativegps_sw_time, fullNativeSize);
            System.IntPtr nativepseudorange = new System.IntPtr(((byte*)native.ToPointer()) + 24);
            ((tMIVOMEX_DOUBLE)(this.pseudorange)).FromNative(nativepseudorange, fullNativeSize);
            // The four-byte float covers bytes 32 to 35. carrier_phase is a double and needs an
            // 8-byte boundary, so bytes 36 to 39 are padding and carrier_phase is read at 40.
            System.IntPtr nativecarrier_freq = new System.IntPtr(((byte*)native.ToPointer()) + 32);
            ((tMIVOMEX_FLOAT)(this.carrier_freq)).FromNative(nativecarrier_freq, fullNativeSize);
            System.IntPtr nativecarrier_phase = new System.IntPtr(((byte*)native.ToPointer()) + 40);
            ((tMIVOMEX_DOUBLE)(this.carrier_phase)).FromNative(nativecarrier_phase, fullNativeSize);
            // After the last double (bytes 40 to 47), the smaller fields pack more tightly:
            // time_in_track takes 48 and 49, and sync_flags takes 50.
            System.IntPtr nativetime_in_track = new System.IntPtr(((byte*)native.ToPointer()) + 48);
            ((tMIVOMEX_UINT16)(this.time_in_track)).FromNative(nativetime_in_track, fullNativeSize);
            System.IntPtr nativesync_flags = new System.IntPtr(((byte*)native.ToPointer()) + 50);
            ((tMIVOMEX_UINT8)(this.sync_flags)).FromNative(nativesync_flags, fullNativeSize);
            // The array holds single-byte elements that need no alignment, so it starts right
            // after sync_flags at 51. Its ten bytes fill offsets 51 to 60.
            System.IntPtr nativecton = new System.IntPtr(((byte*)native.ToPointer()) + 51);
            cton.FromNative(nativecton, fullNativeSize);
            // Byte 61 is padding, so this two-byte field lands on the even offset 62, followed by
            // the other two 16-bit fields at 64 and 66.
            System.IntPtr nativedelta_range_interval = new System.IntPtr(((byte*)native.ToPointer()) + 62);
            ((tMIVOMEX_UINT16)(this.delta_range_interval)).FromNative(nativedelta_range_interval, fullNativeSize);
            System.IntPtr nativemean_delta_range_time = new System.IntPtr(((byte*)native.ToPointer()) + 64);
            ((tMIVOMEX_UINT16)(this.mean_delta_range_time)).FromNative(nativemean_delta_range_time, fullNativeSize);
            System.IntPtr nativeextrapolation_time = new System.IntPtr(((byte*)native.ToPointer()) + 66);
            ((tMIVOMEX_INT16)(this.extrapolation_time)).FromNative(nativeextrapolation_time, fullNativeSize);
            // The two trailing one-byte counters fill offsets 68 and 69. Bytes 70 and 71 pad the
            // struct to 72, a multiple of the 8-byte alignment its doubles need.
            System.IntPtr nativephase_error_count = new System.IntPtr(((byte*)native.ToPointer()) + 68);
            ((tMIVOMEX_UINT8)(this.phase_error_count)).FromNative(nativephase_error_count, fullNativeSize);
            System.IntPtr nativelow_power_count = new System.IntPtr(((byte*)native.ToPointer()) + 69);
            ((tMIVOMEX_UINT8)(this.low_power_count)).FromNative(nativelow_power_count, fullNativeSize);
        }


        /// <summary>
        /// Writes each field to the same offset FromNative reads it from. No field is placed at the
        /// padding bytes 1 to 3, 9 to 15, 36 to 39, 61, 70 and 71. The destination must have room
        /// for GetNativeSize() bytes.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr nativeChnl = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)(this.Chnl)).ToNative(nativeChnl);
            System.IntPtr nativeTimetag = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ((tMIVOMEX_UINT32)(this.Timetag)).ToNative(nativeTimetag);
            System.IntPtr nativesvid = new System.IntPtr(((byte*)native.ToPointer()) + 8);
            ((tMIVOMEX_UINT8)(this.svid)).ToNative(nativesvid);
            System.IntPtr nativegps_sw_time = new System.IntPtr(((byte*)native.ToPointer()) + 16);
            ((tMIVOMEX_DOUBLE)(this.gps_sw_time)).ToNative(nativegps_sw_time);
            System.IntPtr nativepseudorange = new System.IntPtr(((byte*)native.ToPointer()) + 24);
            ((tMIVOMEX_DOUBLE)(this.pseudorange)).ToNative(nativepseudorange);
            System.IntPtr nativecarrier_freq = new System.IntPtr(((byte*)native.ToPointer()) + 32);
            ((tMIVOMEX_FLOAT)(this.carrier_freq)).ToNative(nativecarrier_freq);
            System.IntPtr nativecarrier_phase = new System.IntPtr(((byte*)native.ToPointer()) + 40);
            ((tMIVOMEX_DOUBLE)(this.carrier_phase)).ToNative(nativecarrier_phase);
            System.IntPtr nativetime_in_track = new System.IntPtr(((byte*)native.ToPointer()) + 48);
            ((tMIVOMEX_UINT16)(this.time_in_track)).ToNative(nativetime_in_track);
            System.IntPtr nativesync_flags = new System.IntPtr(((byte*)native.ToPointer()) + 50);
            ((tMIVOMEX_UINT8)(this.sync_flags)).ToNative(nativesync_flags);
            // The array is written as one unit at offset 51, matching the offset FromNative reads
            // it from.
            System.IntPtr nativecton = new System.IntPtr(((byte*)native.ToPointer()) + 51);
            cton.ToNative(nativecton);
            System.IntPtr nativedelta_range_interval = new System.IntPtr(((byte*)native.ToPointer()) + 62);
            ((tMIVOMEX_UINT16)(this.delta_range_interval)).ToNative(nativedelta_range_interval);
            System.IntPtr nativemean_delta_range_time = new System.IntPtr(((byte*)native.ToPointer()) + 64);
            ((tMIVOMEX_UINT16)(this.mean_delta_range_time)).ToNative(nativemean_delta_range_time);
            System.IntPtr nativeextrapolation_time = new System.IntPtr(((byte*)native.ToPointer()) + 66);
            ((tMIVOMEX_INT16)(this.extrapolation_time)).ToNative(nativeextrapolation_time);
            System.IntPtr nativephase_error_count = new System.IntPtr(((byte*)native.ToPointer()) + 68);
            ((tMIVOMEX_UINT8)(this.phase_error_count)).ToNative(nativephase_error_count);
            System.IntPtr nativelow_power_count = new System.IntPtr(((byte*)native.ToPointer()) + 69);
            ((tMIVOMEX_UINT8)(this.low_power_count)).ToNative(nativelow_power_count);
        }


        /// <summary>
        /// Worked out as the end of low_power_count (offset 69 plus one byte, which is 70), rounded
        /// up to the next multiple of 8, which gives 72. Change this value together with the
        /// offsets in FromNative and ToNative whenever a field is added or resized.
        /// </summary>
        public override int GetNativeSize()
        {
            return 72;
        }


        /// <summary>
        /// Passes the same index pointer to each field in declaration order. It returns false at
        /// the first field that fails: fields before that one keep what their own load calls set,
        /// and fields after it are not touched. The order must match SaveToStringList.
        /// </summary>
        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!(((SimpleDataItem)(this.Chnl)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.Timetag)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.svid)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.gps_sw_time)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.pseudorange)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.carrier_freq)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.carrier_phase)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.time_in_track)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.sync_flags)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            // The array loads through its own LoadFromStringList with the shared index, so its
            // entries are read between those of sync_flags and delta_range_interval.
            if (!(cton.LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.delta_range_interval)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.mean_delta_range_time)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.extrapolation_time)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            if (!(((SimpleDataItem)(this.phase_error_count)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            // The last result is returned directly, so true means all fifteen field loads reported
            // success.
            return ((SimpleDataItem)(this.low_power_count)).LoadFromStringList(strings, index);
        }


        /// <summary>
        /// Appends the fields to the list in the same order LoadFromStringList reads them. There is
        /// no failure result to check here.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            ((SimpleDataItem)(this.Chnl)).SaveToStringList(strings);
            ((SimpleDataItem)(this.Timetag)).SaveToStringList(strings);
            ((SimpleDataItem)(this.svid)).SaveToStringList(strings);
            ((SimpleDataItem)(this.gps_sw_time)).SaveToStringList(strings);
            ((SimpleDataItem)(this.pseudorange)).SaveToStringList(strings);
            ((SimpleDataItem)(this.carrier_freq)).SaveToStringList(strings);
            ((SimpleDataItem)(this.carrier_phase)).SaveToStringList(strings);
            ((SimpleDataItem)(this.time_in_track)).SaveToStringList(strings);
            ((SimpleDataItem)(this.sync_flags)).SaveToStringList(strings);
            // The array is saved as one unit in the same slot, between sync_flags and
            // delta_range_interval, where the loader expects it.
            cton.SaveToStringList(strings);
            ((SimpleDataItem)(this.delta_range_interval)).SaveToStringList(strings);
            ((SimpleDataItem)(this.mean_delta_range_time)).SaveToStringList(strings);
            ((SimpleDataItem)(this.extrapolation_time)).SaveToStringList(strings);
            ((SimpleDataItem)(this.phase_error_count)).SaveToStringList(strings);
            ((SimpleDataItem)(this.low_power_count)).SaveToStringList(strings);
        }


        /// <summary>
        /// Returns false for null or for an object that the as cast cannot convert to this type.
        /// Otherwise it compares the fields in declaration order and stops at the first one that
        /// differs. The array wrapper's own Equals decides whether the two arrays match.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_NL_MEAS_DATA cobj = obj as tMIVOMEX_MSG_SSB_NL_MEAS_DATA;
            if ((cobj == null))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.Chnl)).Equals(cobj.Chnl)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT32)(this.Timetag)).Equals(cobj.Timetag)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.svid)).Equals(cobj.svid)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.gps_sw_time)).Equals(cobj.gps_sw_time)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.pseudorange)).Equals(cobj.pseudorange)))
            {
                return false;
            }
            if (!(((tMIVOMEX_FLOAT)(this.carrier_freq)).Equals(cobj.carrier_freq)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.carrier_phase)).Equals(cobj.carrier_phase)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.time_in_track)).Equals(cobj.time_in_track)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.sync_flags)).Equals(cobj.sync_flags)))
            {
                return false;
            }
            if (!(cton.Equals(cobj.cton)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.delta_range_interval)).Equals(cobj.delta_range_interval)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.mean_delta_range_time)).Equals(cobj.mean_delta_range_time)))
            {
                return false;
            }
            if (!(((tMIVOMEX_INT16)(this.extrapolation_time)).Equals(cobj.extrapolation_time)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.phase_error_count)).Equals(cobj.phase_error_count)))
            {
                return false;
            }
            return (((tMIVOMEX_UINT8)(this.low_power_count)).Equals(cobj.low_power_count));
        }


        /// <summary>
        /// Builds a new list on every call, holding the fifteen fields in serialization order. The
        /// array appears as one entry, not as its ten elements.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.Chnl);
            result.Add(this.Timetag);
            result.Add(this.svid);
            result.Add(this.gps_sw_time);
            result.Add(this.pseudorange);
            result.Add(this.carrier_freq);
            result.Add(this.carrier_phase);
            result.Add(this.time_in_track);
            result.Add(this.sync_flags);
            result.Add(this.cton);
            result.Add(this.delta_range_interval);
            result.Add(this.mean_delta_range_time);
            result.Add(this.extrapolation_time);
            result.Add(this.phase_error_count);
            result.Add(this.low_power_count);
            return result;
        }


        /// <summary>
        /// Reads the fields one after another from the stream, with no byte offsets and no padding
        /// positions, in the order SaveToBinary writes them. At the first failure it returns false;
        /// fields already read keep their new values and later fields are not touched.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!(((tMIVOMEX_UINT8)(this.Chnl)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT32)(this.Timetag)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.svid)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.gps_sw_time)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.pseudorange)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_FLOAT)(this.carrier_freq)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_DOUBLE)(this.carrier_phase)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.time_in_track)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.sync_flags)).LoadFromBinary(stream)))
            {
                return false;
            }
            // The array is read in one call between sync_flags and delta_range_interval, matching
            // its slot in SaveToBinary.
            if (!(cton.LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.delta_range_interval)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT16)(this.mean_delta_range_time)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_INT16)(this.extrapolation_time)).LoadFromBinary(stream)))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.phase_error_count)).LoadFromBinary(stream)))
            {
                return false;
            }
            return ((tMIVOMEX_UINT8)(this.low_power_count)).LoadFromBinary(stream);
        }


        /// <summary>
        /// Writes the fields in exactly the order LoadFromBinary reads them. Changing the order in
        /// only one of the two methods breaks reading back saved data.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((tMIVOMEX_UINT8)(this.Chnl)).SaveToBinary(stream);
            ((tMIVOMEX_UINT32)(this.Timetag)).SaveToBinary(stream);
            ((tMIVOMEX_UINT8)(this.svid)).SaveToBinary(stream);
            ((tMIVOMEX_DOUBLE)(this.gps_sw_time)).SaveToBinary(stream);
            ((tMIVOMEX_DOUBLE)(this.pseudorange)).SaveToBinary(stream);
            ((tMIVOMEX_FLOAT)(this.carrier_freq)).SaveToBinary(stream);
            ((tMIVOMEX_DOUBLE)(this.carrier_phase)).SaveToBinary(stream);
            ((tMIVOMEX_UINT16)(this.time_in_track)).SaveToBinary(stream);
            ((tMIVOMEX_UINT8)(this.sync_flags)).SaveToBinary(stream);
            // The array is written as a single unit in the same slot the loader reads it from.
            cton.SaveToBinary(stream);
            ((tMIVOMEX_UINT16)(this.delta_range_interval)).SaveToBinary(stream);
            ((tMIVOMEX_UINT16)(this.mean_delta_range_time)).SaveToBinary(stream);
            ((tMIVOMEX_INT16)(this.extrapolation_time)).SaveToBinary(stream);
            ((tMIVOMEX_UINT8)(this.phase_error_count)).SaveToBinary(stream);
            ((tMIVOMEX_UINT8)(this.low_power_count)).SaveToBinary(stream);
        }
    }
}
