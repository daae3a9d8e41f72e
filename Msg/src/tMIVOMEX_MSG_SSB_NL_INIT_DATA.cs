/*
 * Maps a fixed 112-byte native initialization record onto a managed object whose 32 fields each
 * sit in their own wrapper object. All the methods walk the fields in the same declaration order.
 * FromNative and ToNative copy each field at a hard-coded byte offset. The string-list and binary
 * methods pass the fields one after another through a shared list index or a shared stream. Equals
 * and GetChildItems follow that same sequence. Offsets, total size and field order are written out
 * separately in each method, so adding, removing or reordering a field means editing all of them
 * together, GetNativeSize included.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    //
    // C++ Fields:
    //
    //        tMIVOMEX_UINT8 enable_con_alt_mode;       /* Reserved */
    //        tMIVOMEX_UINT8 alt_mode;
    //        tMIVOMEX_UINT8 alt_source;
    //        tMIVOMEX_FLOAT altitude;
    //        tMIVOMEX_UINT8 degraded_mode;
    //        tMIVOMEX_INT16 degraded_timeout;
    //        tMIVOMEX_INT16 dr_timeout;
    //        tMIVOMEX_INT16 coast_timeout;             /* Reserved */
    //        tMIVOMEX_UINT8 tracksmooth_mode;
    //        tMIVOMEX_UINT8 dop_selection;             /* Reserved */
    //        tMIVOMEX_INT16 hdop_thresh;               /* Reserved */
    //        tMIVOMEX_INT16 gdop_thresh;               /* Reserved */
    //        tMIVOMEX_INT16 pdop_thresh;               /* Reserved */
    //        tMIVOMEX_UINT8 dgps_selection;
    //        tMIVOMEX_INT16 dgps_timeout;
    //        tMIVOMEX_INT16 elev_nav_mask;
    //        tMIVOMEX_INT16 pow_nav_mask;              /* Reserved */
    //        tMIVOMEX_UINT8 editing_residual_mode;     /* Reserved */
    //        tMIVOMEX_INT16 editing_residual_threshold;/* Reserved */
    //        tMIVOMEX_UINT8 ssd_mode;                  /* Reserved */
    //        tMIVOMEX_INT16 ssd_threshold;             /* Reserved */
    //        tMIVOMEX_UINT8 static_nav_mode;
    //        tMIVOMEX_INT16 static_nav_threshold;
    //        tMIVOMEX_DOUBLE ecef_x;
    //        tMIVOMEX_DOUBLE ecef_y;
    //        tMIVOMEX_DOUBLE ecef_z;
    //        tMIVOMEX_UINT8 position_init_source;
    //        tMIVOMEX_DOUBLE gps_time;
    //        tMIVOMEX_INT16 gps_week;
    //        tMIVOMEX_UINT8 time_init_source;
    //        tMIVOMEX_DOUBLE clk_offset;
    //        tMIVOMEX_UINT8 clk_offset_init_source;
    //

    [DataItemAttribute("Navigation Library Initialization Data", "")]
    public class tMIVOMEX_MSG_SSB_NL_INIT_DATA : BaseDataItem
    {
        /// <summary>
        /// Every field is created by its own initializer, so none is null when the methods below
        /// call into it without checks. The attribute text differs from the field name in places:
        /// for example, clk_offset is labelled Drift and static_nav_threshold is labelled
        /// Reserved12, although the C++ field list above does not mark it reserved.
        /// </summary>
        [DataItemAttribute("Reserved1", "")]
        public tMIVOMEX_UINT8 enable_con_alt_mode = new tMIVOMEX_UINT8();
        [DataItemAttribute("Altitude Mode", "")]
        public tMIVOMEX_UINT8 alt_mode = new tMIVOMEX_UINT8();
        [DataItemAttribute("Altitude Source", "")]
        public tMIVOMEX_UINT8 alt_source = new tMIVOMEX_UINT8();
        /// <summary>
        /// Four-byte value at native offset 4, so byte 3, just after alt_source, is skipped and
        /// neither read nor written.
        /// </summary>
        [DataItemAttribute("Altitude", "")]
        public tMIVOMEX_FLOAT altitude = new tMIVOMEX_FLOAT();
        [DataItemAttribute("Degraded Mode", "")]
        public tMIVOMEX_UINT8 degraded_mode = new tMIVOMEX_UINT8();
        [DataItemAttribute("Degraded Timeout", "")]
        public tMIVOMEX_INT16 degraded_timeout = new tMIVOMEX_INT16();
        [DataItemAttribute("Dead-reckoning Timeout", "")]
        public tMIVOMEX_INT16 dr_timeout = new tMIVOMEX_INT16();
        [DataItemAttribute("Reserved2", "")]
        public tMIVOMEX_INT16 coast_timeout = new tMIVOMEX_INT16();
        [DataItemAttribute("Track Smoothing Mode", "")]
        public tMIVOMEX_UINT8 tracksmooth_mode = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserved3", "")]
        public tMIVOMEX_UINT8 dop_selection = new tMIVOMEX_UINT8(); /* Reserved */
        [DataItemAttribute("Reserved4", "")]
        public tMIVOMEX_INT16 hdop_thresh = new tMIVOMEX_INT16(); /* Reserved */
        [DataItemAttribute("Reserved5", "")]
        public tMIVOMEX_INT16 gdop_thresh = new tMIVOMEX_INT16(); /* Reserved */
        [DataItemAttribute("Reserved6", "")]
        public tMIVOMEX_INT16 pdop_thresh = new tMIVOMEX_INT16(); /* Reserved */
        [DataItemAttribute("DGPS Selection", "")]
        public tMIVOMEX_UINT8 dgps_selection = new tMIVOMEX_UINT8();
        [DataItemAttribute("DGPS Timeout", "")]
        public tMIVOMEX_INT16 dgps_timeout = new tMIVOMEX_INT16();
        [DataItemAttribute("Elevation Nav. Mask", "")]
        public tMIVOMEX_INT16 elev_nav_mask = new tMIVOMEX_INT16();
        [DataItemAttribute("Reserved7", "")]
        public tMIVOMEX_INT16 pow_nav_mask = new tMIVOMEX_INT16();  /* Reserved */
        [DataItemAttribute("Reserved8", "")]
        public tMIVOMEX_UINT8 editing_residual_mode = new tMIVOMEX_UINT8(); /* Reserved */
        [DataItemAttribute("Reserved9", "")]
        public tMIVOMEX_INT16 editing_residual_threshold = new tMIVOMEX_INT16();/* Reserved */
        [DataItemAttribute("Reserved10", "")]
        public tMIVOMEX_UINT8 ssd_mode = new tMIVOMEX_UINT8();  /* Reserved */
        [DataItemAttribute("Reserved11", "")]
        public tMIVOMEX_INT16 ssd_threshold = new tMIVOMEX_INT16();  /* Reserved */
        [DataItemAttribute("Static Nav. Mode", "")]
        public tMIVOMEX_UINT8 static_nav_mode = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reserved12", "")]
        public tMIVOMEX_INT16 static_nav_threshold = new tMIVOMEX_INT16();
        /// <summary>
        /// The three positions are eight-byte values at offsets 48, 56 and 64. Bytes 44 through 47,
        /// after static_nav_threshold, are skipped so that ecef_x starts on a multiple of eight.
        /// </summary>
        [DataItemAttribute("Position X", "")]
        public tMIVOMEX_DOUBLE ecef_x = new tMIVOMEX_DOUBLE();
        [DataItemAttribute("Position Y", "")]
        public tMIVOMEX_DOUBLE ecef_y = new tMIVOMEX_DOUBLE();
        [DataItemAttribute("Position Z", "")]
        public tMIVOMEX_DOUBLE ecef_z = new tMIVOMEX_DOUBLE();
        [DataItemAttribute("Position Init. Source", "")]
        public tMIVOMEX_UINT8 position_init_source = new tMIVOMEX_UINT8();
        /// <summary>
        /// Eight-byte value at offset 80, so bytes 73 through 79, after position_init_source, are
        /// skipped.
        /// </summary>
        [DataItemAttribute("GPS Time", "")]
        public tMIVOMEX_DOUBLE gps_time = new tMIVOMEX_DOUBLE();
        [DataItemAttribute("GPS Week", "")]
        public tMIVOMEX_INT16 gps_week = new tMIVOMEX_INT16();
        [DataItemAttribute("Time Init. Source", "")]
        public tMIVOMEX_UINT8 time_init_source = new tMIVOMEX_UINT8();
        /// <summary>
        /// Eight-byte value at offset 96, so bytes 91 through 95, after time_init_source, are
        /// skipped.
        /// </summary>
        [DataItemAttribute("Drift", "")]
        public tMIVOMEX_DOUBLE clk_offset = new tMIVOMEX_DOUBLE();
        [DataItemAttribute("Drift Init. Source", "")]
        public tMIVOMEX_UINT8 clk_offset_init_source = new tMIVOMEX_UINT8();

        /// <summary>
        /// Nothing to set up, because the field initializers have already created every wrapper; a
        /// fresh instance therefore holds whatever each wrapper starts with.
        /// </summary>
        public tMIVOMEX_MSG_SSB_NL_INIT_DATA() {}

        /// <summary>
        /// Reads each field from native plus a fixed byte offset. The caller must supply at least
        /// GetNativeSize() readable bytes, which is 112 here. fullNativeSize is handed unchanged to
        /// every field, and this method makes no bounds check with it itself.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // The first field sits at offset zero, so the pointer is passed without adjustment.
            enable_con_alt_mode.FromNative(native, fullNativeSize);
            // native is cast to byte* so that + 1 moves by exactly one byte rather than by some
            // element size; every offset below is a plain byte count.
            alt_mode.FromNative((IntPtr) ((byte*)native + 1), fullNativeSize);
            alt_source.FromNative((IntPtr) ((byte*)native + 2), fullNativeSize);
            altitude.FromNative((IntPtr) ((byte*)native + 4), fullNativeSize);
            // degraded_mode takes the byte at 8, right after the four-byte altitude. Byte 9 is
            // then skipped so that the two-byte degraded_timeout starts at the even offset 10.
            degraded_mode.FromNative((IntPtr) ((byte*)native + 8), fullNativeSize);
            degraded_timeout.FromNative((IntPtr) ((byte*)native + 10), fullNativeSize);
            dr_timeout.FromNative((IntPtr) ((byte*)native + 12), fullNativeSize);
            coast_timeout.FromNative((IntPtr) ((byte*)native + 14), fullNativeSize);
            // Two one-byte fields sit side by side at 16 and 17, so hdop_thresh can start at 18
            // with no gap.
            tracksmooth_mode.FromNative((IntPtr) ((byte*)native + 16), fullNativeSize);
            dop_selection.FromNative((IntPtr) ((byte*)native + 17), fullNativeSize);
            hdop_thresh.FromNative((IntPtr) ((byte*)native + 18), fullNativeSize);
            gdop_thresh.FromNative((IntPtr) ((byte*)native + 20), fullNativeSize);
            pdop_thresh.FromNative((IntPtr) ((byte*)native + 22), fullNativeSize);
            // Each one-byte field from here to static_nav_mode (at 24, 32, 36 and 40) is followed
            // by one unused byte, so the next two-byte field lands on an even offset: 26, 34, 38
            // and 42.
            dgps_selection.FromNative((IntPtr) ((byte*)native + 24), fullNativeSize);
            dgps_timeout.FromNative((IntPtr) ((byte*)native + 26), fullNativeSize);
            elev_nav_mask.FromNative((IntPtr) ((byte*)native + 28), fullNativeSize);
            pow_nav_mask.FromNative((IntPtr) ((byte*)native + 30), fullNativeSize);
            editing_residual_mode.FromNative((IntPtr) ((byte*)native + 32), fullNativeSize);
            editing_residual_threshold.FromNative((IntPtr) ((byte*)native + 34), fullNativeSize);
            ssd_mode.FromNative((IntPtr) ((byte*)native + 36), fullNativeSize);
            ssd_threshold.FromNative((IntPtr) ((byte*)native + 38), fullNativeSize);
            static_nav_mode.FromNative((IntPtr) ((byte*)native + 40), fullNativeSize);
            static_nav_threshold.FromNative((IntPtr) ((byte*)native + 42), fullNativeSize);
            // static_nav_threshold ends at 44, but ecef_x is read from 48. Reading from 44 instead
            // would shift all three positions and every field after them.
            ecef_x.FromNative((IntPtr) ((byte*)native + 48), fullNativeSize);
            ecef_y.FromNative((IntPtr) ((byte*)native + 56), fullNativeSize);
            ecef_z.FromNative((IntPtr) ((byte*)native + 64), fullNativeSize);
            // One byte at 72, followed by seven unused bytes before gps_time at 80.
            position_init_source.FromNative((IntPtr) ((byte*)native + 72), fullNativeSize);
            gps_time.FromNative((IntPtr) ((byte*)native + 80), fullNativeSize);
            // gps_week occupies 88 and 89, time_init_source takes 90, and bytes 91 through 95 are
            // unused before clk_offset at 96.
            gps_week.FromNative((IntPtr) ((byte*)native + 88), fullNativeSize);
            time_init_source.FromNative((IntPtr) ((byte*)native + 90), fullNativeSize);
            clk_offset.FromNative((IntPtr) ((byte*)native + 96), fullNativeSize);
            // The last field is one byte at 104. Bytes 105 through 111 are trailing space that no
            // method here touches.
            clk_offset_init_source.FromNative((IntPtr) ((byte*)native + 104), fullNativeSize);
        } // FromNative

        /// <summary>
        /// Writes each field at exactly the offsets FromNative reads from, so the two offset lists
        /// must stay identical. The skipped bytes (3, 9, 25, 33, 37, 41, 44 to 47, 73 to 79, 91 to
        /// 95 and 105 to 111) are never written and keep whatever the buffer already held. The
        /// caller must supply at least 112 writable bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            enable_con_alt_mode.ToNative(native);
            // Same byte-pointer arithmetic as in FromNative: each + n advances by n bytes from the
            // start of the record.
            alt_mode.ToNative((IntPtr) ((byte*)native + 1));
            alt_source.ToNative((IntPtr) ((byte*)native + 2));
            altitude.ToNative((IntPtr) ((byte*)native + 4));
            degraded_mode.ToNative((IntPtr) ((byte*)native + 8));
            degraded_timeout.ToNative((IntPtr) ((byte*)native + 10));
            dr_timeout.ToNative((IntPtr) ((byte*)native + 12));
            coast_timeout.ToNative((IntPtr) ((byte*)native + 14));
            tracksmooth_mode.ToNative((IntPtr) ((byte*)native + 16));
            dop_selection.ToNative((IntPtr) ((byte*)native + 17));
            hdop_thresh.ToNative((IntPtr) ((byte*)native + 18));
            gdop_thresh.ToNative((IntPtr) ((byte*)native + 20));
            pdop_thresh.ToNative((IntPtr) ((byte*)native + 22));
            dgps_selection.ToNative((IntPtr) ((byte*)native + 24));
            dgps_timeout.ToNative((IntPtr) ((byte*)native + 26));
            elev_nav_mask.ToNative((IntPtr) ((byte*)native + 28));
            pow_nav_mask.ToNative((IntPtr) ((byte*)native + 30));
            editing_residual_mode.ToNative((IntPtr) ((byte*)native + 32));
            editing_residual_threshold.ToNative((IntPtr) ((byte*)native + 34));
            ssd_mode.ToNative((IntPtr) ((byte*)native + 36));
            ssd_threshold.ToNative((IntPtr) ((byte*)native + 38));
            static_nav_mode.ToNative((IntPtr) ((byte*)native + 40));
            static_nav_threshold.ToNative((IntPtr) ((byte*)native + 42));
            // Skips from 44 to 48, matching the read side, so the doubles start on a multiple of
            // eight.
            ecef_x.ToNative((IntPtr) ((byte*)native + 48));
            ecef_y.ToNative((IntPtr) ((byte*)native + 56));
            ecef_z.ToNative((IntPtr) ((byte*)native + 64));
            position_init_source.ToNative((IntPtr) ((byte*)native + 72));
            gps_time.ToNative((IntPtr) ((byte*)native + 80));
            gps_week.ToNative((IntPtr) ((byte*)native + 88));
            time_init_source.ToNative((IntPtr) ((byte*)native + 90));
            clk_offset.ToNative((IntPtr) ((byte*)native + 96));
            // Nothing is written past offset 104, so the trailing bytes of a reused buffer are
            // left as they were.
            clk_offset_init_source.ToNative((IntPtr) ((byte*)native + 104));
        } // ToNative
      
        /// <summary>
        /// The size comes from the layout above. The last field starts at 104 and takes one byte,
        /// ending at 105; rounding up to the next multiple of 8, the widest field size used here,
        /// gives 112. Any change to the offsets must be reflected in this number.
        /// </summary>
        public override int GetNativeSize() { return 112; }

        /// <summary>
        /// Loads the fields in declaration order from strings, starting at *index. The same index
        /// pointer is handed to each field in turn, so the position is shared between them rather
        /// than reset for each one. This order defines the string format and must match
        /// SaveToStringList. The return value is marshalled as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Stops with false at the first field that fails. Fields loaded before it are not
            // restored, and the index is not put back.
            if(!enable_con_alt_mode.LoadFromStringList(strings, index)) { return false; }
            if(!alt_mode.LoadFromStringList(strings, index)) { return false; }
            if(!alt_source.LoadFromStringList(strings, index)) { return false; }
            if(!altitude.LoadFromStringList(strings, index)) { return false; }
            if(!degraded_mode.LoadFromStringList(strings, index)) { return false; }
            if(!degraded_timeout.LoadFromStringList(strings, index)) { return false; }
            if(!dr_timeout.LoadFromStringList(strings, index)) { return false; }
            if(!coast_timeout.LoadFromStringList(strings, index)) { return false; }
            if(!tracksmooth_mode.LoadFromStringList(strings, index)) { return false; }
            if(!dop_selection.LoadFromStringList(strings, index)) { return false; }
            if(!hdop_thresh.LoadFromStringList(strings, index)) { return false; }
            if(!gdop_thresh.LoadFromStringList(strings, index)) { return false; }
            if(!pdop_thresh.LoadFromStringList(strings, index)) { return false; }
            if(!dgps_selection.LoadFromStringList(strings, index)) { return false; }
            if(!dgps_timeout.LoadFromStringList(strings, index)) { return false; }
            if(!elev_nav_mask.LoadFromStringList(strings, index)) { return false; }
            if(!pow_nav_mask.LoadFromStringList(strings, index)) { return false; }
            if(!editing_residual_mode.LoadFromStringList(strings, index)) { return false; }
            if(!editing_residual_threshold.LoadFromStringList(strings, index)) { return false; }
            if(!ssd_mode.LoadFromStringList(strings, index)) { return false; }
            if(!ssd_threshold.LoadFromStringList(strings, index)) { return false; }
            if(!static_nav_mode.LoadFromStringList(strings, index)) { return false; }
            if(!static_nav_threshold.LoadFromStringList(strings, index)) { return false; }
            // The three position coordinates are read as three separate consecutive fields, x then
            // y then z.
            if(!ecef_x.LoadFromStringList(strings, index)) { return false; }
            if(!ecef_y.LoadFromStringList(strings, index)) { return false; }
            if(!ecef_z.LoadFromStringList(strings, index)) { return false; }
            if(!position_init_source.LoadFromStringList(strings, index)) { return false; }
            if(!gps_time.LoadFromStringList(strings, index)) { return false; }
            if(!gps_week.LoadFromStringList(strings, index)) { return false; }
            if(!time_init_source.LoadFromStringList(strings, index)) { return false; }
            if(!clk_offset.LoadFromStringList(strings, index)) { return false; }
            if(!clk_offset_init_source.LoadFromStringList(strings, index)) { return false; }
            // Reached only when all 32 fields report success.
            return true;
        }

        /// <summary>
        /// Appends each field's output to strings in the order LoadFromStringList reads it back.
        /// This method adds no separators or names of its own and does not clear the list first, so
        /// the reader relies on position alone.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // The first entry appended belongs to enable_con_alt_mode; a reader that skips it
            // would misread every later field.
            enable_con_alt_mode.SaveToStringList(strings);
            alt_mode.SaveToStringList(strings);
            alt_source.SaveToStringList(strings);
            altitude.SaveToStringList(strings);
            degraded_mode.SaveToStringList(strings);
            degraded_timeout.SaveToStringList(strings);
            dr_timeout.SaveToStringList(strings);
            coast_timeout.SaveToStringList(strings);
            tracksmooth_mode.SaveToStringList(strings);
            dop_selection.SaveToStringList(strings);
            hdop_thresh.SaveToStringList(strings);
            gdop_thresh.SaveToStringList(strings);
            pdop_thresh.SaveToStringList(strings);
            dgps_selection.SaveToStringList(strings);
            dgps_timeout.SaveToStringList(strings);
            elev_nav_mask.SaveToStringList(strings);
            pow_nav_mask.SaveToStringList(strings);
            editing_residual_mode.SaveToStringList(strings);
            editing_residual_threshold.SaveToStringList(strings);
            ssd_mode.SaveToStringList(strings);
            ssd_threshold.SaveToStringList(strings);
            static_nav_mode.SaveToStringList(strings);
            static_nav_threshold.SaveToStringList(strings);
            ecef_x.SaveToStringList(strings);
            ecef_y.SaveToStringList(strings);
            ecef_z.SaveToStringList(strings);
            position_init_source.SaveToStringList(strings);
            gps_time.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            time_init_source.SaveToStringList(strings);
            clk_offset.SaveToStringList(strings);
            clk_offset_init_source.SaveToStringList(strings);
        } // SaveToStringList

        /// <summary>
        /// Compares field by field in declaration order and returns false at the first difference.
        /// For example, two instances that differ only in clk_offset_init_source pass 31 checks and
        /// fail at the last. How each value compares, including the float and the doubles, is
        /// decided by that field's own Equals. The result is marshalled as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // as yields null both when obj is null and when it is some other type, so the
            // following check rejects both cases.
            tMIVOMEX_MSG_SSB_NL_INIT_DATA other = obj as tMIVOMEX_MSG_SSB_NL_INIT_DATA;
            if (other == null) { return false; }
            // Each call compares this wrapper with the matching wrapper of other, never with a
            // different field.
            if(!enable_con_alt_mode.Equals(other.enable_con_alt_mode)) { return false; }
            if(!alt_mode.Equals(other.alt_mode)) { return false; }
            if(!alt_source.Equals(other.alt_source)) { return false; }
            if(!altitude.Equals(other.altitude)) { return false; }
            if(!degraded_mode.Equals(other.degraded_mode)) { return false; }
            if(!degraded_timeout.Equals(other.degraded_timeout)) { return false; }
            if(!dr_timeout.Equals(other.dr_timeout)) { return false; }
            if(!coast_timeout.Equals(other.coast_timeout)) { return false; }
            if(!tracksmooth_mode.Equals(other.tracksmooth_mode)) { return false; }
            if(!dop_selection.Equals(other.dop_selection)) { return false; }
            if(!hdop_thresh.Equals(other.hdop_thresh)) { return false; }
            if(!gdop_thresh.Equals(other.gdop_thresh)) { return false; }
            if(!pdop_thresh.Equals(other.pdop_thresh)) { return false; }
            if(!dgps_selection.Equals(other.dgps_selection)) { return false; }
            if(!dgps_timeout.Equals(other.dgps_timeout)) { return false; }
            if(!elev_nav_mask.Equals(other.elev_nav_mask)) { return false; }
            if(!pow_nav_mask.Equals(other.pow_nav_mask)) { return false; }
            if(!editing_residual_mode.Equals(other.editing_residual_mode)) { return false; }
            if(!editing_residual_threshold.Equals(other.editing_residual_threshold)) { return false; }
            if(!ssd_mode.Equals(other.ssd_mode)) { return false; }
            if(!ssd_threshold.Equals(other.ssd_threshold)) { return false; }
            if(!static_nav_mode.Equals(other.static_nav_mode)) { return false; }
            if(!static_nav_threshold.Equals(other.static_nav_threshold)) { return false; }
            if(!ecef_x.Equals(other.ecef_x)) { return false; }
            if(!ecef_y.Equals(other.ecef_y)) { return false; }
            if(!ecef_z.Equals(other.ecef_z)) { return false; }
            if(!position_init_source.Equals(other.position_init_source)) { return false; }
            if(!gps_time.Equals(other.gps_time)) { return false; }
            if(!gps_week.Equals(other.gps_week)) { return false; }
            if(!time_init_source.Equals(other.time_init_source)) { return false; }
            if(!clk_offset.Equals(other.clk_offset)) { return false; }
            if(!clk_offset_init_source.Equals(other.clk_offset_init_source)) { return false; }
            // Reached only when all 32 field comparisons succeed.
            return true;
        } // Equals

        /// <summary>
        /// Returns the 32 field objects themselves, not copies, in declaration order, so changing
        /// an item in the returned list changes this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, so adding to or removing from it does not change
            // the fields of this object.
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(enable_con_alt_mode);
            children.Add(alt_mode);
            children.Add(alt_source);
            children.Add(altitude);
            children.Add(degraded_mode);
            children.Add(degraded_timeout);
            children.Add(dr_timeout);
            children.Add(coast_timeout);
            children.Add(tracksmooth_mode);
            children.Add(dop_selection);
            children.Add(hdop_thresh);
            children.Add(gdop_thresh);
            children.Add(pdop_thresh);
            children.Add(dgps_selection);
            children.Add(dgps_timeout);
            children.Add(elev_nav_mask);
            children.Add(pow_nav_mask);
            children.Add(editing_residual_mode);
            children.Add(editing_residual_threshold);
            children.Add(ssd_mode);
            children.Add(ssd_threshold);
            children.Add(static_nav_mode);
            children.Add(static_nav_threshold);
            children.Add(ecef_x);
            children.Add(ecef_y);
            children.Add(ecef_z);
            children.Add(position_init_source);
            children.Add(gps_time);
            children.Add(gps_week);
            children.Add(time_init_source);
            children.Add(clk_offset);
            children.Add(clk_offset_init_source);
            // The list always holds all 32 fields, including the ones marked reserved.
            return children;
        } // GetChildItems

        /// <summary>
        /// Reads the fields from stream in the order SaveToBinary writes them and returns false at
        /// the first field that fails. Fields read before that keep their new values, and the
        /// stream is not rewound. The binary form is made only of what the fields themselves read,
        /// so the skipped native bytes play no part in it. The result is marshalled as a one-byte
        /// bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!enable_con_alt_mode.LoadFromBinary(stream)) { return false; }
            if(!alt_mode.LoadFromBinary(stream)) { return false; }
            if(!alt_source.LoadFromBinary(stream)) { return false; }
            if(!altitude.LoadFromBinary(stream)) { return false; }
            if(!degraded_mode.LoadFromBinary(stream)) { return false; }
            if(!degraded_timeout.LoadFromBinary(stream)) { return false; }
            if(!dr_timeout.LoadFromBinary(stream)) { return false; }
            if(!coast_timeout.LoadFromBinary(stream)) { return false; }
            if(!tracksmooth_mode.LoadFromBinary(stream)) { return false; }
            if(!dop_selection.LoadFromBinary(stream)) { return false; }
            if(!hdop_thresh.LoadFromBinary(stream)) { return false; }
            if(!gdop_thresh.LoadFromBinary(stream)) { return false; }
            if(!pdop_thresh.LoadFromBinary(stream)) { return false; }
            if(!dgps_selection.LoadFromBinary(stream)) { return false; }
            if(!dgps_timeout.LoadFromBinary(stream)) { return false; }
            if(!elev_nav_mask.LoadFromBinary(stream)) { return false; }
            if(!pow_nav_mask.LoadFromBinary(stream)) { return false; }
            if(!editing_residual_mode.LoadFromBinary(stream)) { return false; }
            if(!editing_residual_threshold.LoadFromBinary(stream)) { return false; }
            if(!ssd_mode.LoadFromBinary(stream)) { return false; }
            if(!ssd_threshold.LoadFromBinary(stream)) { return false; }
            if(!static_nav_mode.LoadFromBinary(stream)) { return false; }
            if(!static_nav_threshold.LoadFromBinary(stream)) { return false; }
            if(!ecef_x.LoadFromBinary(stream)) { return false; }
            if(!ecef_y.LoadFromBinary(stream)) { return false; }
            if(!ecef_z.LoadFromBinary(stream)) { return false; }
            if(!position_init_source.LoadFromBinary(stream)) { return false; }
            if(!gps_time.LoadFromBinary(stream)) { return false; }
            if(!gps_week.LoadFromBinary(stream)) { return false; }
            if(!time_init_source.LoadFromBinary(stream)) { return false; }
            if(!clk_offset.LoadFromBinary(stream)) { return false; }
            if(!clk_offset_init_source.LoadFromBinary(stream)) { return false; }
            // Reached only when every field has loaded successfully.
            return true;
        }

        /// <summary>
        /// Writes each field to stream in declaration order, with nothing added between them and no
        /// length or count written by this method. LoadFromBinary depends on this exact order, so
        /// the two lists must change together.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            enable_con_alt_mode.SaveToBinary(stream);
            alt_mode.SaveToBinary(stream);
            alt_source.SaveToBinary(stream);
            altitude.SaveToBinary(stream);
            degraded_mode.SaveToBinary(stream);
            degraded_timeout.SaveToBinary(stream);
            dr_timeout.SaveToBinary(stream);
            coast_timeout.SaveToBinary(stream);
            tracksmooth_mode.SaveToBinary(stream);
            dop_selection.SaveToBinary(stream);
            hdop_thresh.SaveToBinary(stream);
            gdop_thresh.SaveToBinary(stream);
            pdop_thresh.SaveToBinary(stream);
            dgps_selection.SaveToBinary(stream);
            dgps_timeout.SaveToBinary(stream);
            elev_nav_mask.SaveToBinary(stream);
            pow_nav_mask.SaveToBinary(stream);
            editing_residual_mode.SaveToBinary(stream);
            editing_residual_threshold.SaveToBinary(stream);
            ssd_mode.SaveToBinary(stream);
            ssd_threshold.SaveToBinary(stream);
            static_nav_mode.SaveToBinary(stream);
            static_nav_threshold.SaveToBinary(stream);
            ecef_x.SaveToBinary(stream);
            ecef_y.SaveToBinary(stream);
            ecef_z.SaveToBinary(stream);
            position_init_source.SaveToBinary(stream);
            gps_time.SaveToBinary(stream);
            gps_week.SaveToBinary(stream);
            time_init_source.SaveToBinary(stream);
            clk_offset.SaveToBinary(stream);
            // The last value written is clk_offset_init_source, matching the last read in
            // LoadFromBinary.
            clk_offset_init_source.SaveToBinary(stream);
        } // SaveToBinary
    } // class tMIVOMEX_MSG_SSB_NL_INIT_DATA
} //namespace Msg
