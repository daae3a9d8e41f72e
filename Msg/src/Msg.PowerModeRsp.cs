/*
 * Defines five fixed-layout message records, each a BaseDataItem whose public fields are
 * themselves data items. Each record converts to and from three forms: a raw native buffer, an
 * ordered list of strings and a BinaryReaderWriter stream. Every conversion walks the fields in
 * declaration order and hands the actual reading or writing to each field's own method, so the
 * record only decides the order and, for native memory, the byte offsets. The native offsets and
 * GetNativeSize must agree with the layout of the buffer the caller supplies, while the string and
 * binary forms depend only on field order. Equals and GetChildItems follow the same order, so
 * adding, removing or reordering a field means editing every method of that record together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;



namespace Msg
{
    /// <summary>
    /// One-byte record holding a single reserved UINT8 at offset 0; each method just forwards to
    /// that field.
    /// </summary>
    [DataItemAttribute("Power Mode Response_LPM_RESP", "")]
    public class tMIVOMEX_MSG_SSB_PWR_MODE_RSP : BaseDataItem
    {

            [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        /// <summary>
        /// Reads the field from the start of the buffer. fullNativeSize is passed through unchanged
        /// as the size of the whole buffer, not the bytes left after the field's offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tmp_reserved = new IntPtr(native.ToPointer());
            reserved.FromNative(tmp_reserved, fullNativeSize);

        }
        /// <summary>
        /// Writes the field at the start of the caller's buffer, which must have room for
        /// GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr tmp_reserved = new IntPtr(native.ToPointer());
            reserved.ToNative(tmp_reserved);

        }
        /// <summary>
        /// Matches the span FromNative and ToNative touch: one byte at offset 0.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1;
        }
        /// <summary>
        /// MarshalAs makes the bool return travel as one byte when this method is called through
        /// interop. The result is false when the field cannot be loaded from the strings at *index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;

        }

        /// <summary>
        /// Hands the list to the single field, in the same order LoadFromStringList reads it back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            reserved.SaveToStringList(strings);

        }
        /// <summary>
        /// Returns false for null or for an object that is not this record type or a type derived
        /// from it, before any field is compared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_PWR_MODE_RSP compareObj = obj as tMIVOMEX_MSG_SSB_PWR_MODE_RSP;
            if (compareObj == null)
                return false;
            if (!reserved.Equals(compareObj.reserved))
                return false;
            return true;

        }
        /// <summary>
        /// Builds a new list on each call, but the entries are the field objects themselves, so
        /// changing an item through the list changes this record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(reserved);
            return items;


        }
        /// <summary>
        /// Reads the one field from the stream's current position and passes its failure straight
        /// back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream);

        }

        
    };

    /// <summary>
    /// Record with a 36-byte native layout. Each field sits at an offset that is a multiple of its
    /// own width, which leaves bytes 1, 14-15 and 26-27 unused.
    /// </summary>
    [DataItemAttribute("Time_Frequency_Approximate_Position Status Response", "")]
    public class tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_RSP : BaseDataItem
    {

            [DataItemAttribute("STATUS_RESP_MASK", "status response mask")]
        public tMIVOMEX_UINT8 status_resp_mask = new tMIVOMEX_UINT8();
        [DataItemAttribute("GPS_WEEK", "extended GPS week number")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        [DataItemAttribute("GPS_TOW", "SLC GPS TOW, to the nearest second")]
        public tMIVOMEX_UINT32 gps_tow = new tMIVOMEX_UINT32();
        [DataItemAttribute("STATUS_TIME_ACC_SCALE", "scale factor for the time accuracy status")]
        public tMIVOMEX_UINT8 time_acc_scale = new tMIVOMEX_UINT8();
        [DataItemAttribute("STATUS_TIME_ACCURACY", "time accuracy status with above scale")]
        public tMIVOMEX_UINT8 time_accuracy = new tMIVOMEX_UINT8();
        [DataItemAttribute("STATUS_FREQ_ACC_SCALE", "scale factor of the frequency accuracy")]
        public tMIVOMEX_UINT8 freq_acc_scale = new tMIVOMEX_UINT8();
        [DataItemAttribute("STATUS_FREQ_ACCURACY", "scaled frequency accuracy status")]
        public tMIVOMEX_UINT8 freq_accuracy = new tMIVOMEX_UINT8();
        /// <summary>
        /// The only signed field in the record: a 16-bit value at offsets 12-13.
        /// </summary>
        [DataItemAttribute("STATUS_SCALED_FREQ_OFFSET", "frequency offset measured by the SLC")]
        public tMIVOMEX_INT16 scaled_freq_offset = new tMIVOMEX_INT16();
        [DataItemAttribute("STATUS_FREQ_TIME_TAG", "time when frequency measurement taken")]
        public tMIVOMEX_UINT32 freq_time_tag = new tMIVOMEX_UINT32();
        [DataItemAttribute("SLC_HOR_UNC", "horizontal uncertaingy in meters")]
        public tMIVOMEX_UINT32 slc_hor_unc = new tMIVOMEX_UINT32();
        /// <summary>
        /// A 16-bit field at offsets 24-25; the next field starts at 28, so two bytes after it go
        /// unused.
        /// </summary>
        [DataItemAttribute("SLC_VER_UNC", "vertical uncertaingy in 0.1 meters,")]
        public tMIVOMEX_UINT16 slc_ver_unc = new tMIVOMEX_UINT16();
        /// <summary>
        /// Together with spare47 these two 32-bit fields fill the last 8 bytes, offsets 28-35.
        /// </summary>
        [DataItemAttribute("SPARE", "spare")]
        public tMIVOMEX_UINT32 spare03 = new tMIVOMEX_UINT32();
        [DataItemAttribute("", "spare")]
        public tMIVOMEX_UINT32 spare47 = new tMIVOMEX_UINT32();
        /// <summary>
        /// Each field address is the base pointer plus a fixed byte offset. The pointer is cast to
        /// long for the addition, so the sum keeps a full 64-bit address. Every child receives the
        /// same fullNativeSize.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tmp_status_resp_mask = new IntPtr(native.ToPointer());
            status_resp_mask.FromNative(tmp_status_resp_mask, fullNativeSize);
            // Offset 2, not 1: status_resp_mask takes only byte 0, and byte 1 is skipped so the
            // UINT16 starts on an even offset.
            IntPtr tmp_gps_week = new IntPtr((void*)((long)native.ToPointer() + 2));
            gps_week.FromNative(tmp_gps_week, fullNativeSize);
            // The 32-bit TOW field takes bytes 4-7, so the four one-byte fields that follow can
            // start at 8 without a gap.
            IntPtr tmp_gps_tow = new IntPtr((void*)((long)native.ToPointer() + 4));
            gps_tow.FromNative(tmp_gps_tow, fullNativeSize);
            IntPtr tmp_time_acc_scale = new IntPtr((void*)((long)native.ToPointer() + 8));
            time_acc_scale.FromNative(tmp_time_acc_scale, fullNativeSize);
            IntPtr tmp_time_accuracy = new IntPtr((void*)((long)native.ToPointer() + 9));
            time_accuracy.FromNative(tmp_time_accuracy, fullNativeSize);
            IntPtr tmp_freq_acc_scale = new IntPtr((void*)((long)native.ToPointer() + 10));
            freq_acc_scale.FromNative(tmp_freq_acc_scale, fullNativeSize);
            IntPtr tmp_freq_accuracy = new IntPtr((void*)((long)native.ToPointer() + 11));
            freq_accuracy.FromNative(tmp_freq_accuracy, fullNativeSize);
            // The INT16 occupies 12-13. The following 32-bit freq_time_tag starts at 16, skipping
            // 14-15.
            IntPtr tmp_scaled_freq_offset = new IntPtr((void*)((long)native.ToPointer() + 12));
            scaled_freq_offset.FromNative(tmp_scaled_freq_offset, fullNativeSize);
            IntPtr tmp_freq_time_tag = new IntPtr((void*)((long)native.ToPointer() + 16));
            freq_time_tag.FromNative(tmp_freq_time_tag, fullNativeSize);
            IntPtr tmp_slc_hor_unc = new IntPtr((void*)((long)native.ToPointer() + 20));
            slc_hor_unc.FromNative(tmp_slc_hor_unc, fullNativeSize);
            // slc_ver_unc ends at byte 25, so spare03 below starts at 28 rather than 26.
            IntPtr tmp_slc_ver_unc = new IntPtr((void*)((long)native.ToPointer() + 24));
            slc_ver_unc.FromNative(tmp_slc_ver_unc, fullNativeSize);
            IntPtr tmp_spare03 = new IntPtr((void*)((long)native.ToPointer() + 28));
            spare03.FromNative(tmp_spare03, fullNativeSize);
            IntPtr tmp_spare47 = new IntPtr((void*)((long)native.ToPointer() + 32));
            spare47.FromNative(tmp_spare47, fullNativeSize);

        }
        /// <summary>
        /// Mirrors FromNative offset for offset. No address is passed for bytes 1, 14-15 or 26-27,
        /// so whatever the buffer held there is left to the caller.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr tmp_status_resp_mask = new IntPtr(native.ToPointer());
            status_resp_mask.ToNative(tmp_status_resp_mask);
            IntPtr tmp_gps_week = new IntPtr((void*)((long)native.ToPointer() + 2));
            gps_week.ToNative(tmp_gps_week);
            IntPtr tmp_gps_tow = new IntPtr((void*)((long)native.ToPointer() + 4));
            gps_tow.ToNative(tmp_gps_tow);
            IntPtr tmp_time_acc_scale = new IntPtr((void*)((long)native.ToPointer() + 8));
            time_acc_scale.ToNative(tmp_time_acc_scale);
            IntPtr tmp_time_accuracy = new IntPtr((void*)((long)native.ToPointer() + 9));
            time_accuracy.ToNative(tmp_time_accuracy);
            IntPtr tmp_freq_acc_scale = new IntPtr((void*)((long)native.ToPointer() + 10));
            freq_acc_scale.ToNative(tmp_freq_acc_scale);
            IntPtr tmp_freq_accuracy = new IntPtr((void*)((long)native.ToPointer() + 11));
            freq_accuracy.ToNative(tmp_freq_accuracy);
            IntPtr tmp_scaled_freq_offset = new IntPtr((void*)((long)native.ToPointer() + 12));
            scaled_freq_offset.ToNative(tmp_scaled_freq_offset);
            IntPtr tmp_freq_time_tag = new IntPtr((void*)((long)native.ToPointer() + 16));
            freq_time_tag.ToNative(tmp_freq_time_tag);
            IntPtr tmp_slc_hor_unc = new IntPtr((void*)((long)native.ToPointer() + 20));
            slc_hor_unc.ToNative(tmp_slc_hor_unc);
            IntPtr tmp_slc_ver_unc = new IntPtr((void*)((long)native.ToPointer() + 24));
            slc_ver_unc.ToNative(tmp_slc_ver_unc);
            IntPtr tmp_spare03 = new IntPtr((void*)((long)native.ToPointer() + 28));
            spare03.ToNative(tmp_spare03);
            IntPtr tmp_spare47 = new IntPtr((void*)((long)native.ToPointer() + 32));
            spare47.ToNative(tmp_spare47);

        }
        /// <summary>
        /// 36 is the last field's offset of 32 plus its 4 bytes, and includes the unused bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 36;
        }
        /// <summary>
        /// Loads fields in declaration order through the shared index pointer, so wherever one
        /// field leaves the index is where the next begins. On the first failure it returns false;
        /// fields before it are already overwritten, and fields after it keep their old values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!status_resp_mask.LoadFromStringList(strings, index)) return false;
            if (!gps_week.LoadFromStringList(strings, index)) return false;
            if (!gps_tow.LoadFromStringList(strings, index)) return false;
            if (!time_acc_scale.LoadFromStringList(strings, index)) return false;
            if (!time_accuracy.LoadFromStringList(strings, index)) return false;
            if (!freq_acc_scale.LoadFromStringList(strings, index)) return false;
            if (!freq_accuracy.LoadFromStringList(strings, index)) return false;
            if (!scaled_freq_offset.LoadFromStringList(strings, index)) return false;
            if (!freq_time_tag.LoadFromStringList(strings, index)) return false;
            if (!slc_hor_unc.LoadFromStringList(strings, index)) return false;
            if (!slc_ver_unc.LoadFromStringList(strings, index)) return false;
            if (!spare03.LoadFromStringList(strings, index)) return false;
            if (!spare47.LoadFromStringList(strings, index)) return false;
            return true;

        }

        /// <summary>
        /// Hands the list to each field in the exact order LoadFromStringList reads them. A list
        /// produced here can be loaded back only if that order stays the same in both methods.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            status_resp_mask.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            gps_tow.SaveToStringList(strings);
            time_acc_scale.SaveToStringList(strings);
            time_accuracy.SaveToStringList(strings);
            freq_acc_scale.SaveToStringList(strings);
            freq_accuracy.SaveToStringList(strings);
            scaled_freq_offset.SaveToStringList(strings);
            freq_time_tag.SaveToStringList(strings);
            slc_hor_unc.SaveToStringList(strings);
            slc_ver_unc.SaveToStringList(strings);
            spare03.SaveToStringList(strings);
            spare47.SaveToStringList(strings);

        }
        /// <summary>
        /// Compares field by field and returns at the first difference. Spare fields take part too,
        /// so two records that differ only in spare03 or spare47 are not equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_RSP compareObj = obj as tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_RSP;
            if (compareObj == null)
                return false;
            if (!status_resp_mask.Equals(compareObj.status_resp_mask))
                return false;
            if (!gps_week.Equals(compareObj.gps_week))
                return false;
            if (!gps_tow.Equals(compareObj.gps_tow))
                return false;
            if (!time_acc_scale.Equals(compareObj.time_acc_scale))
                return false;
            if (!time_accuracy.Equals(compareObj.time_accuracy))
                return false;
            if (!freq_acc_scale.Equals(compareObj.freq_acc_scale))
                return false;
            if (!freq_accuracy.Equals(compareObj.freq_accuracy))
                return false;
            if (!scaled_freq_offset.Equals(compareObj.scaled_freq_offset))
                return false;
            if (!freq_time_tag.Equals(compareObj.freq_time_tag))
                return false;
            if (!slc_hor_unc.Equals(compareObj.slc_hor_unc))
                return false;
            if (!slc_ver_unc.Equals(compareObj.slc_ver_unc))
                return false;
            if (!spare03.Equals(compareObj.spare03))
                return false;
            if (!spare47.Equals(compareObj.spare47))
                return false;
            return true;

        }
        /// <summary>
        /// Lists the thirteen fields in declaration order, the same order the string and binary
        /// methods use.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(status_resp_mask);
            items.Add(gps_week);
            items.Add(gps_tow);
            items.Add(time_acc_scale);
            items.Add(time_accuracy);
            items.Add(freq_acc_scale);
            items.Add(freq_accuracy);
            items.Add(scaled_freq_offset);
            items.Add(freq_time_tag);
            items.Add(slc_hor_unc);
            items.Add(slc_ver_unc);
            items.Add(spare03);
            items.Add(spare47);
            return items;


        }
        /// <summary>
        /// Reads fields back to back from the stream in declaration order. This method passes no
        /// offsets, so the stream form depends only on field order and each field's own encoding,
        /// not on the native gaps. It stops and returns false at the first field that fails,
        /// leaving earlier fields already loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!status_resp_mask.LoadFromBinary(stream)) return false;
            if (!gps_week.LoadFromBinary(stream)) return false;
            if (!gps_tow.LoadFromBinary(stream)) return false;
            if (!time_acc_scale.LoadFromBinary(stream)) return false;
            if (!time_accuracy.LoadFromBinary(stream)) return false;
            if (!freq_acc_scale.LoadFromBinary(stream)) return false;
            if (!freq_accuracy.LoadFromBinary(stream)) return false;
            if (!scaled_freq_offset.LoadFromBinary(stream)) return false;
            if (!freq_time_tag.LoadFromBinary(stream)) return false;
            if (!slc_hor_unc.LoadFromBinary(stream)) return false;
            if (!slc_ver_unc.LoadFromBinary(stream)) return false;
            if (!spare03.LoadFromBinary(stream)) return false;
            if (!spare47.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes in the same order LoadFromBinary reads. This method adds none of the native
        /// layout's unused bytes itself.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            status_resp_mask.SaveToBinary(stream);
            gps_week.SaveToBinary(stream);
            gps_tow.SaveToBinary(stream);
            time_acc_scale.SaveToBinary(stream);
            time_accuracy.SaveToBinary(stream);
            freq_acc_scale.SaveToBinary(stream);
            freq_accuracy.SaveToBinary(stream);
            scaled_freq_offset.SaveToBinary(stream);
            freq_time_tag.SaveToBinary(stream);
            slc_hor_unc.SaveToBinary(stream);
            slc_ver_unc.SaveToBinary(stream);
            spare03.SaveToBinary(stream);
            spare47.SaveToBinary(stream);

        }

        
    };

    /// <summary>
    /// Same one-byte shape as the first record: a single reserved UINT8 at offset 0 and a native
    /// size of 1.
    /// </summary>
    [DataItemAttribute("Poll Navigation Parameters", "")]
    public class tMIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS : BaseDataItem
    {

            [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        /// <summary>
        /// The whole buffer size goes to the only field unchanged.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tmp_reserved = new IntPtr(native.ToPointer());
            reserved.FromNative(tmp_reserved, fullNativeSize);

        }
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr tmp_reserved = new IntPtr(native.ToPointer());
            reserved.ToNative(tmp_reserved);

        }
        public override int GetNativeSize()
        {
            return 1;
        }
        /// <summary>
        /// Succeeds exactly when the reserved field loads from the strings at *index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;

        }

        public override void SaveToStringList(IList<string> strings)
        {
            reserved.SaveToStringList(strings);

        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // A null argument or an object of another type fails the cast and yields false.
            tMIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS compareObj = obj as tMIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS;
            if (compareObj == null)
                return false;
            if (!reserved.Equals(compareObj.reserved))
                return false;
            return true;

        }
        /// <summary>
        /// The returned list is new, but its single entry is this record's own reserved field.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(reserved);
            return items;


        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream);

        }

        
    };

    /// <summary>
    /// Two-byte record: nav_system at offset 0 and reserved at offset 1. Both fields are one byte
    /// wide, so the layout has no gap.
    /// </summary>
    [DataItemAttribute("SIF_SET_STOP", "")]
    public class tMIVOMEX_MSG_SSB_SIF_SET_STOP : BaseDataItem
    {

            [DataItemAttribute("Nav_system", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tmp_nav_system = new IntPtr(native.ToPointer());
            nav_system.FromNative(tmp_nav_system, fullNativeSize);
            // Offset 1 follows directly after the one-byte nav_system.
            IntPtr tmp_reserved = new IntPtr((void*)((long)native.ToPointer() + 1));
            reserved.FromNative(tmp_reserved, fullNativeSize);

        }
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr tmp_nav_system = new IntPtr(native.ToPointer());
            nav_system.ToNative(tmp_nav_system);
            // Writes to the same two offsets FromNative reads, so the two methods round-trip the
            // two bytes.
            IntPtr tmp_reserved = new IntPtr((void*)((long)native.ToPointer() + 1));
            reserved.ToNative(tmp_reserved);

        }
        /// <summary>
        /// 1 + 1 bytes, with nothing unused.
        /// </summary>
        public override int GetNativeSize()
        {
            return 2;
        }
        /// <summary>
        /// nav_system is loaded first. If it fails, reserved is not attempted and keeps its
        /// previous value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;

        }

        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            reserved.SaveToStringList(strings);

        }
        /// <summary>
        /// nav_system is compared before reserved; either difference makes the result false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_SET_STOP compareObj = obj as tMIVOMEX_MSG_SSB_SIF_SET_STOP;
            if (compareObj == null)
                return false;
            if (!nav_system.Equals(compareObj.nav_system))
                return false;
            if (!reserved.Equals(compareObj.reserved))
                return false;
            return true;

        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(nav_system);
            items.Add(reserved);
            return items;


        }
        /// <summary>
        /// The stream order here, nav_system then reserved, must match SaveToBinary below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            reserved.SaveToBinary(stream);

        }

        
    };

    /// <summary>
    /// Four-byte record with two UINT16 fields, errorCode at offset 0 and reserved at offset 2.
    /// </summary>
    [DataItemAttribute("Power Mode Response_MPM_RESP", "")]
    public class tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP : BaseDataItem
    {

            [DataItemAttribute("Error_Code", "")]
        public tMIVOMEX_UINT16 errorCode = new tMIVOMEX_UINT16();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT16 reserved = new tMIVOMEX_UINT16();
        /// <summary>
        /// Both fields are two bytes wide, so reserved starts right after errorCode with no gap.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tmp_errorCode = new IntPtr(native.ToPointer());
            errorCode.FromNative(tmp_errorCode, fullNativeSize);
            // +2 skips the two bytes of errorCode.
            IntPtr tmp_reserved = new IntPtr((void*)((long)native.ToPointer() + 2));
            reserved.FromNative(tmp_reserved, fullNativeSize);

        }
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr tmp_errorCode = new IntPtr(native.ToPointer());
            errorCode.ToNative(tmp_errorCode);
            IntPtr tmp_reserved = new IntPtr((void*)((long)native.ToPointer() + 2));
            reserved.ToNative(tmp_reserved);

        }
        /// <summary>
        /// 2 + 2 bytes; must change together with the offsets above if either field's width
        /// changes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 4;
        }
        /// <summary>
        /// errorCode is read first. A failure there returns false without touching reserved.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!errorCode.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;

        }

        public override void SaveToStringList(IList<string> strings)
        {
            errorCode.SaveToStringList(strings);
            reserved.SaveToStringList(strings);

        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // errorCode is compared first, so records with different error codes are rejected
            // without looking at reserved.
            tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP compareObj = obj as tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP;
            if (compareObj == null)
                return false;
            if (!errorCode.Equals(compareObj.errorCode))
                return false;
            if (!reserved.Equals(compareObj.reserved))
                return false;
            return true;

        }
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(errorCode);
            items.Add(reserved);
            return items;


        }
        /// <summary>
        /// Reads errorCode then reserved; SaveToBinary writes them in the same order, so the pair
        /// round-trips.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!errorCode.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            errorCode.SaveToBinary(stream);
            reserved.SaveToBinary(stream);

        }

        
    };

}
