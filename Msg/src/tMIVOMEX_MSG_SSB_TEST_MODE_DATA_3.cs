/*
 * Holds one "Test Mode 3/4" record as twenty-two typed child items and converts it between four
 * forms: a 52-byte native memory block, a list of strings, a binary stream and a list of child
 * items. Every conversion visits the fields in the order they are declared. Each native field sits
 * at a fixed byte offset from the start of the block. Because of this, a field added, removed or
 * reordered must be changed in every method and in the offsets, and GetNativeSize must change with
 * it. The string and binary loaders stop at the first child that reports failure, and Equals
 * compares the fields in the same sequence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Msg;

namespace Msg
{
    /// <summary>
    /// The attribute label here and on each field pairs a display name with a description. Every
    /// field below is created with an instance at construction, so no member method has to check
    /// its fields for null.
    /// </summary>
    [DataItemAttribute("Test Mode 3/4", "" )]
    public  class tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3:BaseDataItem
    {
        /// <summary>
        /// svid is the first field at offset 0 in the native block and the first entry in every
        /// string, binary and child-list sequence.
        /// </summary>
        [DataItemAttribute("SV ID","fixed SVid to search on all channels" )]
        public tMIVOMEX_UINT16 svid = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Period","number of seconds statistics are" )]
        public tMIVOMEX_UINT16 period = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Bit Sync Time","time to first bit synch" )]
        public tMIVOMEX_UINT16 bit_synch_time = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Bit Count","Count of data bits came out during a" )]
        public tMIVOMEX_UINT16 bit_count = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Poor Status","Count of 100ms periods tracker spent in" )]
        public tMIVOMEX_UINT16 poor_status_count = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Good Status","Count of 100ms periods tracker spent in" )]
        public tMIVOMEX_UINT16 good_status_count = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Parity Error Count","Number of word parity errors" )]
        public tMIVOMEX_UINT16 parity_error_count = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Lost VCO Count","number of msec VCO lock loss was" )]
        public tMIVOMEX_UINT16 lost_vco_count = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("Frame Sync Time","time to first frame synch" )]
        public tMIVOMEX_UINT16 frame_synch_time = new tMIVOMEX_UINT16 {};
        
        /// <summary>
        /// The argument 10 given to tMIVOMEX_INT16_S sits beside a description in tenths (0.1
        /// dB-Hz), so a raw 415 reads as 41.5 dB-Hz under that unit. cno_sigma and clock_drift
        /// follow the same pattern.
        /// </summary>
        [DataItemAttribute("C/NO Mean","c/No mean in 0.1 dB-Hz" )]
        public tMIVOMEX_INT16_S cno_mean = new tMIVOMEX_INT16_S(10);
        
        [DataItemAttribute("C/NO Sigma","c/No sigma in 0.1 dB" )]
        public tMIVOMEX_INT16_S cno_sigma = new tMIVOMEX_INT16_S(10);
        
        [DataItemAttribute("Clock Drift","clock drift in 0.1 Hz" )]
        public tMIVOMEX_INT16_S clock_drift = new tMIVOMEX_INT16_S(10);
        
        /// <summary>
        /// clock_offset is the first field that takes four bytes in the native layout, from 24 to
        /// 27, and it uses the same factor 10 as clock_drift.
        /// </summary>
        [DataItemAttribute("Clock Offset","clock offset in 0.1 Hz" )]
        public tMIVOMEX_INT32_S clock_offset = new tMIVOMEX_INT32_S(10);
        
        [DataItemAttribute("Bad 1 kHz Bit Count","bad bit count out of 10,000" )]
        public tMIVOMEX_INT16 bad_1khz_bit_count = new tMIVOMEX_INT16 {};
        
        [DataItemAttribute("Abs I20 ms","phase noise estimate I20ms sum" )]
        public tMIVOMEX_INT32 abs_i20ms = new tMIVOMEX_INT32 {};
        
        [DataItemAttribute("Abs Q20 ms","phase noise estimate Q20ms sum" )]
        public tMIVOMEX_INT32 abs_q20ms = new tMIVOMEX_INT32 {};
        
        /// <summary>
        /// The factor 1000 goes with the description's LSB of 0.001, so a raw 950 would be 0.950 as
        /// a lock indicator.
        /// </summary>
        [DataItemAttribute("Phase Lock Indicator","phase lock indicator. LSB = 0.001" )]
        public tMIVOMEX_INT32_S phase_lock = new tMIVOMEX_INT32_S(1000);
        
        [DataItemAttribute("RTC Frequency"," RTC Frequency. Unit: Hz" )]
        public tMIVOMEX_UINT16 rtc_frequency = new tMIVOMEX_UINT16 {};
        
        [DataItemAttribute("ECLK Ratio"," ECLK to ACQ Clock ratio" )]
        public tMIVOMEX_UINT16 e_to_acq_ratio = new tMIVOMEX_UINT16 {};
        
        /// <summary>
        /// t_sync_agc_gain and tm_5_ready are the only single-byte fields, at native offsets 48 and
        /// 49.
        /// </summary>
        [DataItemAttribute("Timer Synch Input(Bit 7) AGC (bit 0 - 6)"," Tsync and AGC Gain value" )]
        public tMIVOMEX_UINT8 t_sync_agc_gain = new tMIVOMEX_UINT8 {};
        
        [DataItemAttribute("TM5 Ready"," Ready for TM5 switch? >= 0x80" )]
        public tMIVOMEX_UINT8 tm_5_ready = new tMIVOMEX_UINT8 {};

        /// <summary>
        /// ClkDriftUnc is the last field everywhere: at offset 50 in the native block and at the
        /// end of every string, binary and child sequence.
        /// </summary>
        [DataItemAttribute("Reserved","Clock Drift (Frequency) Uncertainty in Hz" )]
        public tMIVOMEX_UINT16 ClkDriftUnc = new tMIVOMEX_UINT16 {};

        /// <summary>
        /// Does nothing beyond the field initializers, which already give every child item its
        /// starting value.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3()
        {
        }

        /// <summary>
        /// Fills every field from native memory that starts at native. It adds each field's fixed
        /// byte offset to the base pointer and lets that child read its own value there. Each child
        /// receives the same fullNativeSize, the size of the whole block rather than the size of
        /// its own slot.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offset 0 uses the base pointer itself. Every later address is formed by converting
            // the pointer to a long, adding the byte offset and converting back, which gives plain
            // byte arithmetic and not element-sized steps.
            IntPtr svid_native = new IntPtr(native.ToPointer());
            svid.FromNative(svid_native, fullNativeSize);
            // The first nine fields step by two bytes, at 0, 2, 4 up to 16. This stepping
            // continues through cno_mean, cno_sigma and clock_drift at 18, 20 and 22.
            IntPtr period_native = new IntPtr((void*)(((long)native.ToPointer()) + 2));
            period.FromNative(period_native, fullNativeSize);
            IntPtr bit_synch_time_native = new IntPtr((void*)(((long)native.ToPointer()) + 4));
            bit_synch_time.FromNative(bit_synch_time_native, fullNativeSize);
            IntPtr bit_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 6));
            bit_count.FromNative(bit_count_native, fullNativeSize);
            IntPtr poor_status_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 8));
            poor_status_count.FromNative(poor_status_count_native, fullNativeSize);
            IntPtr good_status_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 10));
            good_status_count.FromNative(good_status_count_native, fullNativeSize);
            IntPtr parity_error_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 12));
            parity_error_count.FromNative(parity_error_count_native, fullNativeSize);
            IntPtr lost_vco_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 14));
            lost_vco_count.FromNative(lost_vco_count_native, fullNativeSize);
            IntPtr frame_synch_time_native = new IntPtr((void*)(((long)native.ToPointer()) + 16));
            frame_synch_time.FromNative(frame_synch_time_native, fullNativeSize);
            IntPtr cno_mean_native = new IntPtr((void*)(((long)native.ToPointer()) + 18));
            cno_mean.FromNative(cno_mean_native, fullNativeSize);
            IntPtr cno_sigma_native = new IntPtr((void*)(((long)native.ToPointer()) + 20));
            cno_sigma.FromNative(cno_sigma_native, fullNativeSize);
            IntPtr clock_drift_native = new IntPtr((void*)(((long)native.ToPointer()) + 22));
            clock_drift.FromNative(clock_drift_native, fullNativeSize);
            IntPtr clock_offset_native = new IntPtr((void*)(((long)native.ToPointer()) + 24));
            clock_offset.FromNative(clock_offset_native, fullNativeSize);
            // bad_1khz_bit_count starts at 28 and abs_i20ms at 32, so a four-byte slot lies
            // between them. The three INT32 fields then start at 32, 36 and 40, each a multiple of
            // four.
            IntPtr bad_1khz_bit_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 28));
            bad_1khz_bit_count.FromNative(bad_1khz_bit_count_native, fullNativeSize);
            IntPtr abs_i20ms_native = new IntPtr((void*)(((long)native.ToPointer()) + 32));
            abs_i20ms.FromNative(abs_i20ms_native, fullNativeSize);
            IntPtr abs_q20ms_native = new IntPtr((void*)(((long)native.ToPointer()) + 36));
            abs_q20ms.FromNative(abs_q20ms_native, fullNativeSize);
            IntPtr phase_lock_native = new IntPtr((void*)(((long)native.ToPointer()) + 40));
            phase_lock.FromNative(phase_lock_native, fullNativeSize);
            IntPtr rtc_frequency_native = new IntPtr((void*)(((long)native.ToPointer()) + 44));
            rtc_frequency.FromNative(rtc_frequency_native, fullNativeSize);
            IntPtr e_to_acq_ratio_native = new IntPtr((void*)(((long)native.ToPointer()) + 46));
            e_to_acq_ratio.FromNative(e_to_acq_ratio_native, fullNativeSize);
            IntPtr t_sync_agc_gain_native = new IntPtr((void*)(((long)native.ToPointer()) + 48));
            t_sync_agc_gain.FromNative(t_sync_agc_gain_native, fullNativeSize);
            // The two single-byte fields take 48 and 49, which puts ClkDriftUnc at 50, an even
            // offset.
            IntPtr tm_5_ready_native = new IntPtr((void*)(((long)native.ToPointer()) + 49));
            tm_5_ready.FromNative(tm_5_ready_native, fullNativeSize);
            IntPtr ClkDriftUnc_native = new IntPtr((void*)(((long)native.ToPointer()) + 50));
            ClkDriftUnc.FromNative(ClkDriftUnc_native, fullNativeSize);
        }

        /// <summary>
        /// Writes every field back to native memory using exactly the offsets FromNative reads, so
        /// a block filled by ToNative can be read back by FromNative. The last write starts at
        /// offset 50, so the target block must hold at least GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // Offset 0 again uses the base pointer without arithmetic, the same as FromNative.
            IntPtr svid_native = new IntPtr(native.ToPointer());
            svid.ToNative(svid_native);
            IntPtr period_native = new IntPtr((void*)(((long)native.ToPointer()) + 2));
            period.ToNative(period_native);
            IntPtr bit_synch_time_native = new IntPtr((void*)(((long)native.ToPointer()) + 4));
            bit_synch_time.ToNative(bit_synch_time_native);
            IntPtr bit_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 6));
            bit_count.ToNative(bit_count_native);
            IntPtr poor_status_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 8));
            poor_status_count.ToNative(poor_status_count_native);
            IntPtr good_status_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 10));
            good_status_count.ToNative(good_status_count_native);
            IntPtr parity_error_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 12));
            parity_error_count.ToNative(parity_error_count_native);
            IntPtr lost_vco_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 14));
            lost_vco_count.ToNative(lost_vco_count_native);
            IntPtr frame_synch_time_native = new IntPtr((void*)(((long)native.ToPointer()) + 16));
            frame_synch_time.ToNative(frame_synch_time_native);
            IntPtr cno_mean_native = new IntPtr((void*)(((long)native.ToPointer()) + 18));
            cno_mean.ToNative(cno_mean_native);
            IntPtr cno_sigma_native = new IntPtr((void*)(((long)native.ToPointer()) + 20));
            cno_sigma.ToNative(cno_sigma_native);
            IntPtr clock_drift_native = new IntPtr((void*)(((long)native.ToPointer()) + 22));
            clock_drift.ToNative(clock_drift_native);
            // clock_offset is written at 24 and bad_1khz_bit_count at 28, matching the four-byte
            // step at this point in FromNative.
            IntPtr clock_offset_native = new IntPtr((void*)(((long)native.ToPointer()) + 24));
            clock_offset.ToNative(clock_offset_native);
            IntPtr bad_1khz_bit_count_native = new IntPtr((void*)(((long)native.ToPointer()) + 28));
            bad_1khz_bit_count.ToNative(bad_1khz_bit_count_native);
            IntPtr abs_i20ms_native = new IntPtr((void*)(((long)native.ToPointer()) + 32));
            abs_i20ms.ToNative(abs_i20ms_native);
            IntPtr abs_q20ms_native = new IntPtr((void*)(((long)native.ToPointer()) + 36));
            abs_q20ms.ToNative(abs_q20ms_native);
            IntPtr phase_lock_native = new IntPtr((void*)(((long)native.ToPointer()) + 40));
            phase_lock.ToNative(phase_lock_native);
            IntPtr rtc_frequency_native = new IntPtr((void*)(((long)native.ToPointer()) + 44));
            rtc_frequency.ToNative(rtc_frequency_native);
            IntPtr e_to_acq_ratio_native = new IntPtr((void*)(((long)native.ToPointer()) + 46));
            e_to_acq_ratio.ToNative(e_to_acq_ratio_native);
            IntPtr t_sync_agc_gain_native = new IntPtr((void*)(((long)native.ToPointer()) + 48));
            t_sync_agc_gain.ToNative(t_sync_agc_gain_native);
            IntPtr tm_5_ready_native = new IntPtr((void*)(((long)native.ToPointer()) + 49));
            tm_5_ready.ToNative(tm_5_ready_native);
            IntPtr ClkDriftUnc_native = new IntPtr((void*)(((long)native.ToPointer()) + 50));
            ClkDriftUnc.ToNative(ClkDriftUnc_native);
        }

        /// <summary>
        /// 52 is the last offset, 50, plus two for ClkDriftUnc, which steps like the other UINT16
        /// fields. Any change to the offsets must keep this value in step, or callers sizing blocks
        /// from it will write or read past the end.
        /// </summary>
        public override int GetNativeSize()
        {
            return 52;
        }

        /// <summary>
        /// Reads all fields from strings in declaration order. The same index pointer goes to every
        /// child in turn, so any advance one child makes carries on to the next. The return value
        /// is marshalled as a single byte.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Each line returns false as soon as one child fails. Fields before that point keep
            // their newly loaded values, later fields keep their old ones, and index is left
            // wherever the failing child put it.
            if(!svid.LoadFromStringList(strings, index)) return false;
            if(!period.LoadFromStringList(strings, index)) return false;
            if(!bit_synch_time.LoadFromStringList(strings, index)) return false;
            if(!bit_count.LoadFromStringList(strings, index)) return false;
            if(!poor_status_count.LoadFromStringList(strings, index)) return false;
            if(!good_status_count.LoadFromStringList(strings, index)) return false;
            if(!parity_error_count.LoadFromStringList(strings, index)) return false;
            if(!lost_vco_count.LoadFromStringList(strings, index)) return false;
            if(!frame_synch_time.LoadFromStringList(strings, index)) return false;
            if(!cno_mean.LoadFromStringList(strings, index)) return false;
            if(!cno_sigma.LoadFromStringList(strings, index)) return false;
            if(!clock_drift.LoadFromStringList(strings, index)) return false;
            if(!clock_offset.LoadFromStringList(strings, index)) return false;
            if(!bad_1khz_bit_count.LoadFromStringList(strings, index)) return false;
            if(!abs_i20ms.LoadFromStringList(strings, index)) return false;
            if(!abs_q20ms.LoadFromStringList(strings, index)) return false;
            if(!phase_lock.LoadFromStringList(strings, index)) return false;
            if(!rtc_frequency.LoadFromStringList(strings, index)) return false;
            if(!e_to_acq_ratio.LoadFromStringList(strings, index)) return false;
            if(!t_sync_agc_gain.LoadFromStringList(strings, index)) return false;
            if(!tm_5_ready.LoadFromStringList(strings, index)) return false;
            if (!ClkDriftUnc.LoadFromStringList(strings, index)) return false;
            // True is reached only when all twenty-two children have loaded.
            return true;
        }

        /// <summary>
        /// Appends one entry per field in the same order LoadFromStringList reads them, so a saved
        /// list can be loaded back field for field. It adds to the given list without clearing it
        /// first.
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
            clock_offset.SaveToStringList(strings);
            bad_1khz_bit_count.SaveToStringList(strings);
            abs_i20ms.SaveToStringList(strings);
            abs_q20ms.SaveToStringList(strings);
            phase_lock.SaveToStringList(strings);
            rtc_frequency.SaveToStringList(strings);
            e_to_acq_ratio.SaveToStringList(strings);
            t_sync_agc_gain.SaveToStringList(strings);
            tm_5_ready.SaveToStringList(strings);
            ClkDriftUnc.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares this record with obj field by field and returns false at the first child that
        /// differs. Two records are equal only when all twenty-two children report equal.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null for null and for objects not of this type or a type derived
            // from it. Those cases end in false on the next line, without throwing an exception.
            tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3 obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3 = obj as tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3;
            if(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3 == null) return false;
            // The comparisons run in the same order as the field declarations. Only the first
            // mismatch decides the result, and the remaining fields are not checked.
            if(!svid.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.svid)) return false;
            if(!period.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.period)) return false;
            if(!bit_synch_time.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.bit_synch_time)) return false;
            if(!bit_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.bit_count)) return false;
            if(!poor_status_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.poor_status_count)) return false;
            if(!good_status_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.good_status_count)) return false;
            if(!parity_error_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.parity_error_count)) return false;
            if(!lost_vco_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.lost_vco_count)) return false;
            if(!frame_synch_time.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.frame_synch_time)) return false;
            if(!cno_mean.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.cno_mean)) return false;
            if(!cno_sigma.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.cno_sigma)) return false;
            if(!clock_drift.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.clock_drift)) return false;
            if(!clock_offset.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.clock_offset)) return false;
            if(!bad_1khz_bit_count.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.bad_1khz_bit_count)) return false;
            if(!abs_i20ms.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.abs_i20ms)) return false;
            if(!abs_q20ms.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.abs_q20ms)) return false;
            if(!phase_lock.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.phase_lock)) return false;
            if(!rtc_frequency.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.rtc_frequency)) return false;
            if(!e_to_acq_ratio.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.e_to_acq_ratio)) return false;
            if(!t_sync_agc_gain.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.t_sync_agc_gain)) return false;
            if(!tm_5_ready.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.tm_5_ready)) return false;
            if (!ClkDriftUnc.Equals(obj_tMIVOMEX_MSG_SSB_TEST_MODE_DATA_3.ClkDriftUnc)) return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on every call holding the twenty-two child items in declaration order,
        /// matching the order used by the string and binary methods.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
        List<BaseDataItem> childList = new List<BaseDataItem>();
            childList.Add(svid);
            childList.Add(period);
            childList.Add(bit_synch_time);
            childList.Add(bit_count);
            childList.Add(poor_status_count);
            childList.Add(good_status_count);
            childList.Add(parity_error_count);
            childList.Add(lost_vco_count);
            childList.Add(frame_synch_time);
            childList.Add(cno_mean);
            childList.Add(cno_sigma);
            childList.Add(clock_drift);
            childList.Add(clock_offset);
            childList.Add(bad_1khz_bit_count);
            childList.Add(abs_i20ms);
            childList.Add(abs_q20ms);
            childList.Add(phase_lock);
            childList.Add(rtc_frequency);
            childList.Add(e_to_acq_ratio);
            childList.Add(t_sync_agc_gain);
            childList.Add(tm_5_ready);
            childList.Add(ClkDriftUnc);
            return childList;
        }

        /// <summary>
        /// Reads all fields from the binary stream in declaration order. It must mirror
        /// SaveToBinary exactly, because the stream carries no field names and each child reads
        /// from wherever the previous one stopped.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // As in LoadFromStringList, the first failing child ends the load with false and
            // leaves earlier fields updated and later ones unchanged. The stream is left at
            // whatever position the failing child reached.
            if(!svid.LoadFromBinary(stream)) return false;
            if(!period.LoadFromBinary(stream)) return false;
            if(!bit_synch_time.LoadFromBinary(stream)) return false;
            if(!bit_count.LoadFromBinary(stream)) return false;
            if(!poor_status_count.LoadFromBinary(stream)) return false;
            if(!good_status_count.LoadFromBinary(stream)) return false;
            if(!parity_error_count.LoadFromBinary(stream)) return false;
            if(!lost_vco_count.LoadFromBinary(stream)) return false;
            if(!frame_synch_time.LoadFromBinary(stream)) return false;
            if(!cno_mean.LoadFromBinary(stream)) return false;
            if(!cno_sigma.LoadFromBinary(stream)) return false;
            if(!clock_drift.LoadFromBinary(stream)) return false;
            if(!clock_offset.LoadFromBinary(stream)) return false;
            if(!bad_1khz_bit_count.LoadFromBinary(stream)) return false;
            if(!abs_i20ms.LoadFromBinary(stream)) return false;
            if(!abs_q20ms.LoadFromBinary(stream)) return false;
            if(!phase_lock.LoadFromBinary(stream)) return false;
            if(!rtc_frequency.LoadFromBinary(stream)) return false;
            if(!e_to_acq_ratio.LoadFromBinary(stream)) return false;
            if(!t_sync_agc_gain.LoadFromBinary(stream)) return false;
            if(!tm_5_ready.LoadFromBinary(stream)) return false;
            if (!ClkDriftUnc.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes every field to the stream in the order LoadFromBinary reads them. Reordering one
        /// method without the other would make each field read the bytes meant for another.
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
            clock_offset.SaveToBinary(stream);
            bad_1khz_bit_count.SaveToBinary(stream);
            abs_i20ms.SaveToBinary(stream);
            abs_q20ms.SaveToBinary(stream);
            phase_lock.SaveToBinary(stream);
            rtc_frequency.SaveToBinary(stream);
            e_to_acq_ratio.SaveToBinary(stream);
            t_sync_agc_gain.SaveToBinary(stream);
            tm_5_ready.SaveToBinary(stream);
            ClkDriftUnc.SaveToBinary(stream);
        }
    }
}
