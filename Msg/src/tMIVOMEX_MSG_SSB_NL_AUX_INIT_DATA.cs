/*
 * Maps one fixed 36-byte native record of twelve unsigned fields onto typed child items and moves
 * it between three forms: a raw memory block at fixed byte offsets, a list of strings read through
 * a shared index, and a sequential binary stream. Every method visits the fields in the same
 * declaration order. The offsets in FromNative and ToNative, the size from GetNativeSize and that
 * order must change together when a field is added, removed or resized. Loading stops at the first
 * child that reports failure, and later fields are left untouched.
 */
#pragma warning disable 1591

namespace Msg
{
    /// <summary>
    /// Every field is created at construction, so a new instance already holds all twelve child
    /// items; since they are public, the methods below work on whichever objects the fields hold
    /// when they run.
    /// </summary>
    [DataItemAttribute("Auxiliary Init", "")]
    public  class tMIVOMEX_MSG_SSB_NL_AUX_INIT_DATA  : BaseDataItem
    {
        [DataItemAttribute("TIME_INIT_UNC", "Initial time uncertainty (usec)")]
        public  tMIVOMEX_UINT32 time_init_unc = new tMIVOMEX_UINT32();
        [DataItemAttribute("SAVED_POS_WEEK", "Week of saved position")]
        public  tMIVOMEX_UINT16 saved_pos_week = new tMIVOMEX_UINT16();
        [DataItemAttribute("SAVED_POS_TOW", "Time of week of saved position (sec)")]
        public  tMIVOMEX_UINT32 saved_pos_tow = new tMIVOMEX_UINT32();
        /// <summary>
        /// saved_pos_ehe and saved_pos_eve are two 16-bit values at offsets 12 and 14, filling one
        /// 4-byte slot with no gap between them.
        /// </summary>
        [DataItemAttribute("HORIZ_POS_UNC", "EHE of saved position (100m)")]
        public  tMIVOMEX_UINT16 saved_pos_ehe = new tMIVOMEX_UINT16();
        [DataItemAttribute("ALT_UNC", "EVE of saved position (m)")]
        public  tMIVOMEX_UINT16 saved_pos_eve = new tMIVOMEX_UINT16();
        /// <summary>
        /// sw_version and icd_version are single bytes at 16 and 17, and chip_version follows at
        /// 18, so the layout reaches offset 20 with no gap before the two 32-bit clock fields.
        /// </summary>
        [DataItemAttribute("SW_VERSION", "Tracker SW version")]
        public  tMIVOMEX_UINT8 sw_version = new tMIVOMEX_UINT8();
        [DataItemAttribute("ICD_VERSION", "Tracker ICD version")]
        public  tMIVOMEX_UINT8 icd_version = new tMIVOMEX_UINT8();
        [DataItemAttribute("CHIP_VERSION", "Tracker HW Chip version")]
        public  tMIVOMEX_UINT16 chip_version = new tMIVOMEX_UINT16();
        [DataItemAttribute("ACQ_CLK_SPEED", "Default rate of Tracker's internal clock (Hz)")]
        public  tMIVOMEX_UINT32 acq_clk_speed = new tMIVOMEX_UINT32();
        [DataItemAttribute("DEFAULT_CLOCK_OFFSET", "Default freq offset of Tracker's internal clock (Hz)")]
        public  tMIVOMEX_UINT32 default_clock_offset = new tMIVOMEX_UINT32();
        [DataItemAttribute("TRACKER STATUS", "Tracker Status:")]
        public  tMIVOMEX_UINT32 tracker_status = new tMIVOMEX_UINT32();
        /// <summary>
        /// Last field, at offset 32; its 4 bytes end the block at 36, the value GetNativeSize
        /// returns, and it takes part in every conversion and in Equals like the named fields.
        /// </summary>
        [DataItemAttribute("RESERVED", "")]
        public  tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        /// <summary>
        /// Each pointer is rebuilt from the base plus an absolute offset rather than advanced, so
        /// each field's position does not depend on the fields before it. fullNativeSize is handed
        /// on unchanged to every child. The caller must supply at least the 36 bytes GetNativeSize
        /// reports, because this method dereferences offsets up to 32 without checking a length.
        /// </summary>
        public override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            unsafe {
                System.IntPtr p;
                p = new System.IntPtr(native.ToPointer());
                time_init_unc.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 4);
                saved_pos_week.FromNative(p, fullNativeSize);
                // The offset jumps from 4 to 8 because the 16-bit week fills bytes 4 and 5; bytes
                // 6 and 7 are not read here and are not written by ToNative.
                p = new System.IntPtr((byte*)native.ToPointer() + 8);
                saved_pos_tow.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 12);
                saved_pos_ehe.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 14);
                saved_pos_eve.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 16);
                sw_version.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 17);
                icd_version.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 18);
                chip_version.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 20);
                acq_clk_speed.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 24);
                default_clock_offset.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 28);
                tracker_status.FromNative(p, fullNativeSize);
                p = new System.IntPtr((byte*)native.ToPointer() + 32);
                reserved.FromNative(p, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes each field at the same offsets FromNative reads, so the two must be edited
        /// together. The buffer needs at least 36 writable bytes, and no field is placed at bytes 6
        /// and 7.
        /// </summary>
        public override void ToNative(System.IntPtr native)
        {
            unsafe {
                System.IntPtr p;
                p = new System.IntPtr(native.ToPointer());
                time_init_unc.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 4);
                saved_pos_week.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 8);
                saved_pos_tow.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 12);
                saved_pos_ehe.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 14);
                saved_pos_eve.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 16);
                sw_version.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 17);
                icd_version.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 18);
                chip_version.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 20);
                acq_clk_speed.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 24);
                default_clock_offset.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 28);
                tracker_status.ToNative(p);
                p = new System.IntPtr((byte*)native.ToPointer() + 32);
                reserved.ToNative(p);
            }
        }

        /// <summary>
        /// 36 is the last offset used above, 32, plus the 4 bytes of reserved; update it whenever
        /// an offset or field size changes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 36;
        }

        /// <summary>
        /// Every child receives the same index pointer, so the order of these calls decides which
        /// strings each field reads, and that order must match SaveToStringList for a saved list to
        /// load back into the same fields. The method returns false at the first child that fails.
        /// Fields filled before the failure keep their new values and the rest keep their old ones,
        /// so the object can end up partly loaded.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            // dataItems
            if (!time_init_unc.LoadFromStringList(strings, index))
                return false;
            if (!saved_pos_week.LoadFromStringList(strings, index))
                return false;
            if (!saved_pos_tow.LoadFromStringList(strings, index))
                return false;
            if (!saved_pos_ehe.LoadFromStringList(strings, index))
                return false;
            if (!saved_pos_eve.LoadFromStringList(strings, index))
                return false;
            if (!sw_version.LoadFromStringList(strings, index))
                return false;
            if (!icd_version.LoadFromStringList(strings, index))
                return false;
            if (!chip_version.LoadFromStringList(strings, index))
                return false;
            if (!acq_clk_speed.LoadFromStringList(strings, index))
                return false;
            if (!default_clock_offset.LoadFromStringList(strings, index))
                return false;
            if (!tracker_status.LoadFromStringList(strings, index))
                return false;
            if (!reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Appends each field's strings in the order LoadFromStringList reads them; this method
        /// does not clear the list first.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            // dataItems
            time_init_unc.SaveToStringList(strings);
            saved_pos_week.SaveToStringList(strings);
            saved_pos_tow.SaveToStringList(strings);
            saved_pos_ehe.SaveToStringList(strings);
            saved_pos_eve.SaveToStringList(strings);
            sw_version.SaveToStringList(strings);
            icd_version.SaveToStringList(strings);
            chip_version.SaveToStringList(strings);
            acq_clk_speed.SaveToStringList(strings);
            default_clock_offset.SaveToStringList(strings);
            tracker_status.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares field by field, including reserved, and returns false at the first mismatch.
        /// When obj is null or of another type, default(bool) also yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_NL_AUX_INIT_DATA;
            if (other == null)
                return default(bool);

            if (!time_init_unc.Equals(other.time_init_unc))
                return false;
            if (!saved_pos_week.Equals(other.saved_pos_week))
                return false;
            if (!saved_pos_tow.Equals(other.saved_pos_tow))
                return false;
            if (!saved_pos_ehe.Equals(other.saved_pos_ehe))
                return false;
            if (!saved_pos_eve.Equals(other.saved_pos_eve))
                return false;
            if (!sw_version.Equals(other.sw_version))
                return false;
            if (!icd_version.Equals(other.icd_version))
                return false;
            if (!chip_version.Equals(other.chip_version))
                return false;
            if (!acq_clk_speed.Equals(other.acq_clk_speed))
                return false;
            if (!default_clock_offset.Equals(other.default_clock_offset))
                return false;
            if (!tracker_status.Equals(other.tracker_status))
                return false;
            if (!reserved.Equals(other.reserved))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, holding the twelve fields in the same order the
        /// conversion methods use.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            var items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(time_init_unc);
            items.Add(saved_pos_week);
            items.Add(saved_pos_tow);
            items.Add(saved_pos_ehe);
            items.Add(saved_pos_eve);
            items.Add(sw_version);
            items.Add(icd_version);
            items.Add(chip_version);
            items.Add(acq_clk_speed);
            items.Add(default_clock_offset);
            items.Add(tracker_status);
            items.Add(reserved);
            return items;
        }

        /// <summary>
        /// Reads fields one after another from the stream's current position with no offsets, so
        /// the 36-byte native layout and its skipped bytes play no part here. The method returns
        /// false at the first failing child, which can leave the object partly filled.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!time_init_unc.LoadFromBinary(stream))
                return false;
            if (!saved_pos_week.LoadFromBinary(stream))
                return false;
            if (!saved_pos_tow.LoadFromBinary(stream))
                return false;
            if (!saved_pos_ehe.LoadFromBinary(stream))
                return false;
            if (!saved_pos_eve.LoadFromBinary(stream))
                return false;
            if (!sw_version.LoadFromBinary(stream))
                return false;
            if (!icd_version.LoadFromBinary(stream))
                return false;
            if (!chip_version.LoadFromBinary(stream))
                return false;
            if (!acq_clk_speed.LoadFromBinary(stream))
                return false;
            if (!default_clock_offset.LoadFromBinary(stream))
                return false;
            if (!tracker_status.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads; keep the two lists in step.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            time_init_unc.SaveToBinary(stream);
            saved_pos_week.SaveToBinary(stream);
            saved_pos_tow.SaveToBinary(stream);
            saved_pos_ehe.SaveToBinary(stream);
            saved_pos_eve.SaveToBinary(stream);
            sw_version.SaveToBinary(stream);
            icd_version.SaveToBinary(stream);
            chip_version.SaveToBinary(stream);
            acq_clk_speed.SaveToBinary(stream);
            default_clock_offset.SaveToBinary(stream);
            tracker_status.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}

#pragma warning restore 1591
