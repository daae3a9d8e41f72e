/*
 * Maps one fixed 24-byte native record of eleven unsigned fields onto typed child items. The
 * record holds a 32-bit time tag, a 16-bit week, a 32-bit time of week, four single-byte clock
 * fields, a 16-bit counter, two more single bytes and a final 32-bit count. It converts this
 * record between raw memory at fixed byte offsets, a string list read through a shared index
 * pointer, and a sequential binary stream. All methods walk the fields in one declaration order,
 * and that order, the offsets and GetNativeSize must be kept in step on any layout change.
 */
#pragma warning disable 1591

namespace Msg
{
    /// <summary>
    /// All eleven child items are created with the object, and each method below uses whatever
    /// objects the public fields hold at the time of the call.
    /// </summary>
    [DataItemAttribute("SSB_SIRFNAV_TIME_TAGS", "")]
    public  class tMIVOMEX_MSG_SSB_SIRFNAV_TIME_TAGS  : BaseDataItem
    {
        [DataItemAttribute("Tracker Time Tag", "Tracker's time tag in [ms]")]
        public  tMIVOMEX_UINT32 tracker_time_tag = new tMIVOMEX_UINT32();
        /// <summary>
        /// Two-byte week at offset 4; the next 32-bit field starts at 8, so bytes 6 and 7 are left
        /// out of every native read and write.
        /// </summary>
        [DataItemAttribute("GPS Week", "GPS week number in weeks")]
        public  tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        [DataItemAttribute("GPS Tow", "GPS time of week in 1 ms,")]
        public  tMIVOMEX_UINT32 gps_tow = new tMIVOMEX_UINT32();
        /// <summary>
        /// The four single-byte clock fields sit back to back at offsets 12 to 15, and the 16-bit
        /// counter follows at 16.
        /// </summary>
        [DataItemAttribute("Tracker RTC day", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_day = new tMIVOMEX_UINT8();
        [DataItemAttribute("Tracker RTC hour", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_hour = new tMIVOMEX_UINT8();
        [DataItemAttribute("Tracker RTC minute", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_min = new tMIVOMEX_UINT8();
        [DataItemAttribute("Tracker RTC second", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_sec = new tMIVOMEX_UINT8();
        [DataItemAttribute("Tracker RTC clkctr", "")]
        public  tMIVOMEX_UINT16 tracker_rtc_clkctr = new tMIVOMEX_UINT16();
        /// <summary>
        /// The two single bytes at 18 and 19 bring the layout to offset 20, a multiple of 4, so the
        /// final 32-bit field follows with no gap.
        /// </summary>
        [DataItemAttribute("Tracker RTC ok", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_ok = new tMIVOMEX_UINT8();
        [DataItemAttribute("Tracker RTC rollover complete", "")]
        public  tMIVOMEX_UINT8 tracker_rtc_rollover_complete = new tMIVOMEX_UINT8();
        /// <summary>
        /// Last field; its 4 bytes at offset 20 end the block at 24, the size GetNativeSize
        /// reports.
        /// </summary>
        [DataItemAttribute("Tracker RTC rollover seconds", "")]
        public  tMIVOMEX_UINT32 tracker_rtc_rollover_seconds = new tMIVOMEX_UINT32();

        /// <summary>
        /// Reads each field from the base address plus its absolute offset, passing fullNativeSize
        /// through unchanged to every child. The buffer must hold at least 24 bytes, because this
        /// method reaches offset 20 without checking a length.
        /// </summary>
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            unsafe {
                System.IntPtr p;
                p = new System.IntPtr(native.ToPointer());
                tracker_time_tag.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 4);
                gps_week.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 8);
                gps_tow.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 12);
                tracker_rtc_day.FromNative(p, fullNativeSize);
                // Example: with native at address A, tracker_rtc_day is read from A+12 and
                // tracker_rtc_hour from A+13, one byte apart, because each is a single byte.
                p = new System.IntPtr((byte*)native.ToPointer() + 13);
                tracker_rtc_hour.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 14);
                tracker_rtc_min.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 15);
                tracker_rtc_sec.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 16);
                tracker_rtc_clkctr.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 18);
                tracker_rtc_ok.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 19);
                tracker_rtc_rollover_complete.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 20);
                tracker_rtc_rollover_seconds.FromNative(p, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes every field at the offsets FromNative reads from, so an offset changed in one
        /// method must be changed in the other. The destination needs 24 writable bytes, and
        /// nothing is placed at bytes 6 and 7.
        /// </summary>
        public override void ToNative(System.IntPtr native)
        {
            unsafe {
                System.IntPtr p;
                p = new System.IntPtr(native.ToPointer());
                tracker_time_tag.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 4);
                gps_week.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 8);
                gps_tow.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 12);
                tracker_rtc_day.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 13);
                tracker_rtc_hour.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 14);
                tracker_rtc_min.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 15);
                tracker_rtc_sec.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 16);
                tracker_rtc_clkctr.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 18);
                tracker_rtc_ok.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 19);
                tracker_rtc_rollover_complete.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 20);
                tracker_rtc_rollover_seconds.ToNative(p);
            }
        }

        /// <summary>
        /// 24 is the last field's offset, 20, plus its 4 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        /// <summary>
        /// Every child receives the same index pointer, so the call order decides which strings
        /// each field consumes, and it must match SaveToStringList. A failing child makes the
        /// method return false at once. Earlier fields keep what they loaded and later fields keep
        /// their previous values.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            // dataItems
            if (!tracker_time_tag.LoadFromStringList(strings, index))
                return false;
            if (!gps_week.LoadFromStringList(strings, index))
                return false;
            if (!gps_tow.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_day.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_hour.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_min.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_sec.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_clkctr.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_ok.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_rollover_complete.LoadFromStringList(strings, index))
                return false;
            if (!tracker_rtc_rollover_seconds.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Appends field strings in the order LoadFromStringList expects, without clearing the list
        /// first.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            // dataItems
            tracker_time_tag.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            gps_tow.SaveToStringList(strings);
            tracker_rtc_day.SaveToStringList(strings);
            tracker_rtc_hour.SaveToStringList(strings);
            tracker_rtc_min.SaveToStringList(strings);
            tracker_rtc_sec.SaveToStringList(strings);
            tracker_rtc_clkctr.SaveToStringList(strings);
            tracker_rtc_ok.SaveToStringList(strings);
            tracker_rtc_rollover_complete.SaveToStringList(strings);
            tracker_rtc_rollover_seconds.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false as soon as one field differs. A null obj, or one of another type, also
        /// gives false through default(bool).
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_SIRFNAV_TIME_TAGS;
            if (other == null)
                return default(bool);

            if (!tracker_time_tag.Equals(other.tracker_time_tag))
                return false;
            if (!gps_week.Equals(other.gps_week))
                return false;
            if (!gps_tow.Equals(other.gps_tow))
                return false;
            if (!tracker_rtc_day.Equals(other.tracker_rtc_day))
                return false;
            if (!tracker_rtc_hour.Equals(other.tracker_rtc_hour))
                return false;
            if (!tracker_rtc_min.Equals(other.tracker_rtc_min))
                return false;
            if (!tracker_rtc_sec.Equals(other.tracker_rtc_sec))
                return false;
            if (!tracker_rtc_clkctr.Equals(other.tracker_rtc_clkctr))
                return false;
            if (!tracker_rtc_ok.Equals(other.tracker_rtc_ok))
                return false;
            if (!tracker_rtc_rollover_complete.Equals(other.tracker_rtc_rollover_complete))
                return false;
            if (!tracker_rtc_rollover_seconds.Equals(other.tracker_rtc_rollover_seconds))
                return false;
            return true;
        }

        /// <summary>
        /// Returns a new list on each call, with the eleven fields in declaration order.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(tracker_time_tag);
            items.Add(gps_week);
            items.Add(gps_tow);
            items.Add(tracker_rtc_day);
            items.Add(tracker_rtc_hour);
            items.Add(tracker_rtc_min);
            items.Add(tracker_rtc_sec);
            items.Add(tracker_rtc_clkctr);
            items.Add(tracker_rtc_ok);
            items.Add(tracker_rtc_rollover_complete);
            items.Add(tracker_rtc_rollover_seconds);
            return items;
        }

        /// <summary>
        /// Reads the fields sequentially from the stream with no byte offsets, so the native gap at
        /// bytes 6 and 7 has no counterpart here. The method returns false at the first failing
        /// child, which can leave the object partly loaded.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!tracker_time_tag.LoadFromBinary(stream))
                return false;
            if (!gps_week.LoadFromBinary(stream))
                return false;
            if (!gps_tow.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_day.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_hour.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_min.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_sec.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_clkctr.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_ok.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_rollover_complete.LoadFromBinary(stream))
                return false;
            if (!tracker_rtc_rollover_seconds.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads; the two must stay in step for a saved stream
        /// to load back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            tracker_time_tag.SaveToBinary(stream);
            gps_week.SaveToBinary(stream);
            gps_tow.SaveToBinary(stream);
            tracker_rtc_day.SaveToBinary(stream);
            tracker_rtc_hour.SaveToBinary(stream);
            tracker_rtc_min.SaveToBinary(stream);
            tracker_rtc_sec.SaveToBinary(stream);
            tracker_rtc_clkctr.SaveToBinary(stream);
            tracker_rtc_ok.SaveToBinary(stream);
            tracker_rtc_rollover_complete.SaveToBinary(stream);
            tracker_rtc_rollover_seconds.SaveToBinary(stream);
        }
    }
}

#pragma warning restore 1591
