/*
 * Mirrors two fixed-layout native message records as sets of typed field objects derived from
 * BaseDataItem. It moves each record between a raw memory buffer, a list of strings and a binary
 * stream. Every string and binary method visits the fields in declaration order, so those forms
 * depend on that order and carry no separate length or tag. Native conversion places each field at
 * a hard-coded byte offset, so the in-memory layout is fixed by those constants and not by field
 * order. Loading methods return false at the first field that reports failure, without visiting
 * the fields after it.
 */
namespace Msg
{
    /// <summary>
    /// Nine fields occupy a 24-byte native record. Bytes 5, 10 and 11 belong to no field, which
    /// keeps each 16-bit field on an even offset and each 32-bit field on a multiple of four.
    /// </summary>
    [DataItemAttribute("Set Glonass Almanac", "")]
    public class tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO:
        BaseDataItem
    {
        /// <summary>
        /// The field is sixteen bits wide, so the described bit numbers 1-16 cover the whole value.
        /// </summary>
        [DataItemAttribute("", "bitfield of validity flags, bit#s 1-16")]
        public tMIVOMEX_UINT16 param_valid_flags = new tMIVOMEX_UINT16();
        [DataItemAttribute("", "GPS extended week # of message")]
        public tMIVOMEX_UINT16 ref_gpsWeek = new tMIVOMEX_UINT16();
        [DataItemAttribute("", "GPS day #  0-6")]
        public tMIVOMEX_UINT8 ref_gpsDay = new tMIVOMEX_UINT8();
        /// <summary>
        /// 1461 is the day count of a four-year span with one leap year: 3 × 365 + 366.
        /// </summary>
        [DataItemAttribute("", "Glonass day # within 4-year interval 1-1461")]
        public tMIVOMEX_UINT16 ref_glonassDay = new tMIVOMEX_UINT16();
        [DataItemAttribute("", "integer 4-year interval number starting with 1996")]
        public tMIVOMEX_UINT8 ref_N4 = new tMIVOMEX_UINT8();
        /// <summary>
        /// The field is a signed eight-bit value, so it ranges from -128 to 127. For example, with
        /// a value of 18, a GPS time of 100 s corresponds to UTC 82 s.
        /// </summary>
        [DataItemAttribute("", "integer leap seconds from UTC to GPS. UTC = GPS Minus leap_seconds")]
        public tMIVOMEX_INT8 leap_seconds_gps_utc = new tMIVOMEX_INT8();
        [DataItemAttribute("", "time difference with GPS time, units: 2^30seconds.  Glonass minus Gps = tau_gps")]
        public tMIVOMEX_INT32 tau_gps_glonass = new tMIVOMEX_INT32();
        [DataItemAttribute("", "reserved 1")]
        public tMIVOMEX_UINT32 reserved1 = new tMIVOMEX_UINT32();
        [DataItemAttribute("", "reserved 2")]
        public tMIVOMEX_UINT32 reserved2 = new tMIVOMEX_UINT32();

        /// <summary>
        /// Every field is already built by its initializer, so a new message holds nine default
        /// field objects and needs no further setup.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO()
        {
        }

        /// <summary>
        /// Reads each field from the buffer at its fixed offset, and forwards fullNativeSize
        /// unchanged to every field, so each field receives the size of the whole record and not of
        /// its own slice. The offsets are added with no bounds check, so the pointer must reach at
        /// least GetNativeSize() bytes.
        /// </summary>
        public unsafe override void FromNative(global::System.IntPtr native, int fullNativeSize)
        {
            global::System.IntPtr param_valid_flags_native = new global::System.IntPtr(native.ToPointer());
            param_valid_flags.FromNative(param_valid_flags_native, fullNativeSize);
            global::System.IntPtr ref_gpsWeek_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 2 * sizeof(byte)));
            ref_gpsWeek.FromNative(ref_gpsWeek_native, fullNativeSize);
            // Offset 4 holds a single byte, and offset 5 is skipped so that ref_glonassDay starts
            // on an even offset.
            global::System.IntPtr ref_gpsDay_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 4 * sizeof(byte)));
            ref_gpsDay.FromNative(ref_gpsDay_native, fullNativeSize);
            global::System.IntPtr ref_glonassDay_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 6 * sizeof(byte)));
            ref_glonassDay.FromNative(ref_glonassDay_native, fullNativeSize);
            global::System.IntPtr ref_N4_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 8 * sizeof(byte)));
            ref_N4.FromNative(ref_N4_native, fullNativeSize);
            // leap_seconds_gps_utc sits directly after ref_N4 at byte 9. Bytes 10 and 11 are
            // skipped so that tau_gps_glonass starts at 12, a multiple of four.
            global::System.IntPtr leap_seconds_gps_utc_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 9 * sizeof(byte)));
            leap_seconds_gps_utc.FromNative(leap_seconds_gps_utc_native, fullNativeSize);
            global::System.IntPtr tau_gps_glonass_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 12 * sizeof(byte)));
            tau_gps_glonass.FromNative(tau_gps_glonass_native, fullNativeSize);
            global::System.IntPtr reserved1_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 16 * sizeof(byte)));
            reserved1.FromNative(reserved1_native, fullNativeSize);
            global::System.IntPtr reserved2_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 20 * sizeof(byte)));
            reserved2.FromNative(reserved2_native, fullNativeSize);
        }
        

        /// <summary>
        /// Writes the fields at the same offsets FromNative reads them from, so a ToNative followed
        /// by FromNative on the same buffer lands each value back in its own field. This method
        /// never writes the bytes between fields, so they keep whatever the buffer already held.
        /// </summary>
        public unsafe override void ToNative(global::System.IntPtr native)
        {
            global::System.IntPtr param_valid_flags_native = new global::System.IntPtr(native.ToPointer());
            param_valid_flags.ToNative(param_valid_flags_native);
            global::System.IntPtr ref_gpsWeek_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 2 * sizeof(byte)));
            ref_gpsWeek.ToNative(ref_gpsWeek_native);
            global::System.IntPtr ref_gpsDay_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 4 * sizeof(byte)));
            ref_gpsDay.ToNative(ref_gpsDay_native);
            global::System.IntPtr ref_glonassDay_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 6 * sizeof(byte)));
            ref_glonassDay.ToNative(ref_glonassDay_native);
            global::System.IntPtr ref_N4_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 8 * sizeof(byte)));
            ref_N4.ToNative(ref_N4_native);
            global::System.IntPtr leap_seconds_gps_utc_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 9 * sizeof(byte)));
            leap_seconds_gps_utc.ToNative(leap_seconds_gps_utc_native);
            global::System.IntPtr tau_gps_glonass_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 12 * sizeof(byte)));
            tau_gps_glonass.ToNative(tau_gps_glonass_native);
            global::System.IntPtr reserved1_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 16 * sizeof(byte)));
            reserved1.ToNative(reserved1_native);
            global::System.IntPtr reserved2_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 20 * sizeof(byte)));
            reserved2.ToNative(reserved2_native);
        }

        /// <summary>
        /// This is the last field's offset of 20 plus its four bytes. A buffer passed to ToNative
        /// or FromNative must be at least this large, because the highest access reaches byte 23.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24 * sizeof(byte);
        }

        /// <summary>
        /// The U1 marshaling returns the result as a one-byte boolean across a native boundary.
        /// Every field reads from the same list through the same index pointer, so whatever one
        /// field does to the shared position is seen by the next. On the first failure the method
        /// returns false, and later fields keep their prior values.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(global::System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!param_valid_flags.LoadFromStringList(strings, index))
                return false;
            if (!ref_gpsWeek.LoadFromStringList(strings, index))
                return false;
            if (!ref_gpsDay.LoadFromStringList(strings, index))
                return false;
            if (!ref_glonassDay.LoadFromStringList(strings, index))
                return false;
            if (!ref_N4.LoadFromStringList(strings, index))
                return false;
            if (!leap_seconds_gps_utc.LoadFromStringList(strings, index))
                return false;
            if (!tau_gps_glonass.LoadFromStringList(strings, index))
                return false;
            if (!reserved1.LoadFromStringList(strings, index))
                return false;
            if (!reserved2.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Each field writes into the same list in declaration order, which is the order
        /// LoadFromStringList expects when the list is read back.
        /// </summary>
        public override void SaveToStringList(global::System.Collections.Generic.IList<string> strings)
        {
            param_valid_flags.SaveToStringList(strings);
            ref_gpsWeek.SaveToStringList(strings);
            ref_gpsDay.SaveToStringList(strings);
            ref_glonassDay.SaveToStringList(strings);
            ref_N4.SaveToStringList(strings);
            leap_seconds_gps_utc.SaveToStringList(strings);
            tau_gps_glonass.SaveToStringList(strings);
            reserved1.SaveToStringList(strings);
            reserved2.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares the fields in declaration order and returns false at the first mismatch.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of an unrelated
            // type, so both cases return false instead of throwing.
            tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO tobj = obj as tMIVOMEX_MSG_SSB_SET_GLO_CLOCK_INFO;
            if (tobj == null)
                return false;
            if (!param_valid_flags.Equals(tobj.param_valid_flags))
                return false;
            if (!ref_gpsWeek.Equals(tobj.ref_gpsWeek))
                return false;
            if (!ref_gpsDay.Equals(tobj.ref_gpsDay))
                return false;
            if (!ref_glonassDay.Equals(tobj.ref_glonassDay))
                return false;
            if (!ref_N4.Equals(tobj.ref_N4))
                return false;
            if (!leap_seconds_gps_utc.Equals(tobj.leap_seconds_gps_utc))
                return false;
            if (!tau_gps_glonass.Equals(tobj.tau_gps_glonass))
                return false;
            if (!reserved1.Equals(tobj.reserved1))
                return false;
            if (!reserved2.Equals(tobj.reserved2))
                return false;
            return true;
        }
        /// <summary>
        /// Builds a new list on every call, but its entries are the message's own field objects, so
        /// changing a child through the list changes this message.
        /// </summary>
        public override global::System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            global::System.Collections.Generic.List<BaseDataItem> lst = new global::System.Collections.Generic.List<BaseDataItem>();
            lst.Add(param_valid_flags);
            lst.Add(ref_gpsWeek);
            lst.Add(ref_gpsDay);
            lst.Add(ref_glonassDay);
            lst.Add(ref_N4);
            lst.Add(leap_seconds_gps_utc);
            lst.Add(tau_gps_glonass);
            lst.Add(reserved1);
            lst.Add(reserved2);
            return lst;
        }

        /// <summary>
        /// Stops at the first field whose read fails, so the fields after it are never read from
        /// the stream.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!param_valid_flags.LoadFromBinary(stream))
                return false;
            if (!ref_gpsWeek.LoadFromBinary(stream))
                return false;
            if (!ref_gpsDay.LoadFromBinary(stream))
                return false;
            if (!ref_glonassDay.LoadFromBinary(stream))
                return false;
            if (!ref_N4.LoadFromBinary(stream))
                return false;
            if (!leap_seconds_gps_utc.LoadFromBinary(stream))
                return false;
            if (!tau_gps_glonass.LoadFromBinary(stream))
                return false;
            if (!reserved1.LoadFromBinary(stream))
                return false;
            if (!reserved2.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads, with no separators or counts between
        /// fields, so reordering fields in one method but not the other breaks round trips of saved
        /// data.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            param_valid_flags.SaveToBinary(stream);
            ref_gpsWeek.SaveToBinary(stream);
            ref_gpsDay.SaveToBinary(stream);
            ref_glonassDay.SaveToBinary(stream);
            ref_N4.SaveToBinary(stream);
            leap_seconds_gps_utc.SaveToBinary(stream);
            tau_gps_glonass.SaveToBinary(stream);
            reserved1.SaveToBinary(stream);
            reserved2.SaveToBinary(stream);
        }
    }
}
namespace Msg
{
    /// <summary>
    /// Six fields occupy a 16-byte native record. Bytes 6-7 keep the 32-bit gpsTow on a multiple of
    /// four, and bytes 14-15 after trTemp belong to no field.
    /// </summary>
    [DataItemAttribute("MPM Status SVD_Update", "")]
    public class tMIVOMEX_MSG_SSB_MPM_STATUS_SVD:
        BaseDataItem
    {
        [DataItemAttribute("TimeInFullPwrSec", "")]
        public tMIVOMEX_UINT16 timeinFPMode = new tMIVOMEX_UINT16();
        [DataItemAttribute("RTC_WAKEUP_UNC", "")]
        public tMIVOMEX_UINT16 rtcUncAtWakeUp = new tMIVOMEX_UINT16();
        [DataItemAttribute("TOTAL_RTC_CORR", "")]
        public tMIVOMEX_UINT16 totalRtcCorr = new tMIVOMEX_UINT16();
        [DataItemAttribute("TOW_ms", "")]
        public tMIVOMEX_UINT32 gpsTow = new tMIVOMEX_UINT32();
        [DataItemAttribute("Unused_Token", "")]
        public tMIVOMEX_UINT8 unusedTokens = new tMIVOMEX_UINT8();
        [DataItemAttribute("TemperatureT", "")]
        public tMIVOMEX_UINT8 trTemp = new tMIVOMEX_UINT8();

        /// <summary>
        /// Every field is built by its initializer, so the constructor has nothing left to do.
        /// </summary>
        public tMIVOMEX_MSG_SSB_MPM_STATUS_SVD()
        {
        }

        /// <summary>
        /// Uses the same scheme as the glonass clock message: each field reads at a fixed offset
        /// and receives the full record size. The offsets here are 0, 2, 4, 8, 12 and 13.
        /// </summary>
        public unsafe override void FromNative(global::System.IntPtr native, int fullNativeSize)
        {
            global::System.IntPtr timeinFPMode_native = new global::System.IntPtr(native.ToPointer());
            timeinFPMode.FromNative(timeinFPMode_native, fullNativeSize);
            global::System.IntPtr rtcUncAtWakeUp_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 2 * sizeof(byte)));
            rtcUncAtWakeUp.FromNative(rtcUncAtWakeUp_native, fullNativeSize);
            global::System.IntPtr totalRtcCorr_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 4 * sizeof(byte)));
            totalRtcCorr.FromNative(totalRtcCorr_native, fullNativeSize);
            // The offset is 8, not 6, because bytes 6 and 7 are skipped so the four-byte gpsTow is
            // aligned on four.
            global::System.IntPtr gpsTow_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 8 * sizeof(byte)));
            gpsTow.FromNative(gpsTow_native, fullNativeSize);
            // The two one-byte fields fill bytes 12 and 13, and nothing is read from bytes 14 and
            // 15.
            global::System.IntPtr unusedTokens_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 12 * sizeof(byte)));
            unusedTokens.FromNative(unusedTokens_native, fullNativeSize);
            global::System.IntPtr trTemp_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 13 * sizeof(byte)));
            trTemp.FromNative(trTemp_native, fullNativeSize);
        }
        

        /// <summary>
        /// Matches FromNative offset for offset, and leaves bytes 6, 7, 14 and 15 of the buffer
        /// untouched.
        /// </summary>
        public unsafe override void ToNative(global::System.IntPtr native)
        {
            global::System.IntPtr timeinFPMode_native = new global::System.IntPtr(native.ToPointer());
            timeinFPMode.ToNative(timeinFPMode_native);
            global::System.IntPtr rtcUncAtWakeUp_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 2 * sizeof(byte)));
            rtcUncAtWakeUp.ToNative(rtcUncAtWakeUp_native);
            global::System.IntPtr totalRtcCorr_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 4 * sizeof(byte)));
            totalRtcCorr.ToNative(totalRtcCorr_native);
            global::System.IntPtr gpsTow_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 8 * sizeof(byte)));
            gpsTow.ToNative(gpsTow_native);
            global::System.IntPtr unusedTokens_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 12 * sizeof(byte)));
            unusedTokens.ToNative(unusedTokens_native);
            global::System.IntPtr trTemp_native = new global::System.IntPtr((void*)((byte*)native.ToPointer() + 13 * sizeof(byte)));
            trTemp.ToNative(trTemp_native);
        }

        /// <summary>
        /// The size is 16, not the 14 bytes the fields cover, because it counts the two trailing
        /// bytes after trTemp. A buffer this large holds every offset written.
        /// </summary>
        public override int GetNativeSize()
        {
            return 16 * sizeof(byte);
        }

        /// <summary>
        /// Follows the same cursor-sharing rule as the other message: all six fields read through
        /// one index pointer in declaration order. The first failure returns false without touching
        /// the remaining fields.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(global::System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!timeinFPMode.LoadFromStringList(strings, index))
                return false;
            if (!rtcUncAtWakeUp.LoadFromStringList(strings, index))
                return false;
            if (!totalRtcCorr.LoadFromStringList(strings, index))
                return false;
            if (!gpsTow.LoadFromStringList(strings, index))
                return false;
            if (!unusedTokens.LoadFromStringList(strings, index))
                return false;
            if (!trTemp.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(global::System.Collections.Generic.IList<string> strings)
        {
            timeinFPMode.SaveToStringList(strings);
            rtcUncAtWakeUp.SaveToStringList(strings);
            totalRtcCorr.SaveToStringList(strings);
            gpsTow.SaveToStringList(strings);
            unusedTokens.SaveToStringList(strings);
            trTemp.SaveToStringList(strings);
        }

        /// <summary>
        /// A null or differently typed argument fails the as cast and returns false. Otherwise the
        /// fields are compared in order until the first mismatch.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_MPM_STATUS_SVD tobj = obj as tMIVOMEX_MSG_SSB_MPM_STATUS_SVD;
            if (tobj == null)
                return false;
            if (!timeinFPMode.Equals(tobj.timeinFPMode))
                return false;
            if (!rtcUncAtWakeUp.Equals(tobj.rtcUncAtWakeUp))
                return false;
            if (!totalRtcCorr.Equals(tobj.totalRtcCorr))
                return false;
            if (!gpsTow.Equals(tobj.gpsTow))
                return false;
            if (!unusedTokens.Equals(tobj.unusedTokens))
                return false;
            if (!trTemp.Equals(tobj.trTemp))
                return false;
            return true;
        }
        /// <summary>
        /// Returns a fresh list whose entries are this message's live field objects, in declaration
        /// order.
        /// </summary>
        public override global::System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            global::System.Collections.Generic.List<BaseDataItem> lst = new global::System.Collections.Generic.List<BaseDataItem>();
            lst.Add(timeinFPMode);
            lst.Add(rtcUncAtWakeUp);
            lst.Add(totalRtcCorr);
            lst.Add(gpsTow);
            lst.Add(unusedTokens);
            lst.Add(trTemp);
            return lst;
        }

        /// <summary>
        /// Reads the six fields in the same order SaveToBinary writes them, stopping at the first
        /// failed read.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!timeinFPMode.LoadFromBinary(stream))
                return false;
            if (!rtcUncAtWakeUp.LoadFromBinary(stream))
                return false;
            if (!totalRtcCorr.LoadFromBinary(stream))
                return false;
            if (!gpsTow.LoadFromBinary(stream))
                return false;
            if (!unusedTokens.LoadFromBinary(stream))
                return false;
            if (!trTemp.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes no length prefix or tag, so the stream form is just the six field encodings back
        /// to back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            timeinFPMode.SaveToBinary(stream);
            rtcUncAtWakeUp.SaveToBinary(stream);
            totalRtcCorr.SaveToBinary(stream);
            gpsTow.SaveToBinary(stream);
            unusedTokens.SaveToBinary(stream);
            trTemp.SaveToBinary(stream);
        }
    }
}
