/*
 * Maps a fixed 40-byte native record of statistics onto nineteen typed child fields. It converts
 * that record among native memory, a list of strings, a binary stream and a list of child items.
 * Every conversion visits the fields in declaration order and hands the encoding of each value to
 * the child's own method of the same name. The native methods place each child at a hard-coded
 * byte offset from the buffer start. The string and binary methods depend only on call order, so
 * reordering fields or calls changes those two forms without touching the native layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Msg
{
    /// <summary>
    /// The AGPS record in this document embeds one instance of this class at offset 0, so the
    /// 40-byte width and field offsets here also fix the start of that record's own fields.
    /// </summary>
    [DataItem("Statistics Channel", "")]
    public class tMIVOMEX_MSG_SSB_MIVOMEX_STATS : BaseDataItem
    {
        /// <summary>
        /// The three TTFF fields occupy bytes 0-1, 2-3 and 4-5 of the native record. The next field
        /// starts at offset 8, so bytes 6-7 belong to no field.
        /// </summary>
        [DataItem("TTFF since reset", "")]
        public tMIVOMEX_UINT16 ttff_since_reset = new tMIVOMEX_UINT16();
        [DataItem("TTFF since all aiding received", "")]
        public tMIVOMEX_UINT16 ttff_since_aiding = new tMIVOMEX_UINT16();
        [DataItem("TTFF first nav since reset", "")]
        public tMIVOMEX_UINT16 ttff_first_nav = new tMIVOMEX_UINT16();
        /// <summary>
        /// The four signed aiding-error fields sit back to back at offsets 8, 12, 16 and 20, each
        /// spanning four bytes before the next begins.
        /// </summary>
        [DataItem("Position Aiding Error North", "")]
        public tMIVOMEX_INT32 pos_aiding_error_north = new tMIVOMEX_INT32();
        [DataItem("Position Aiding Error East", "")]
        public tMIVOMEX_INT32 pos_aiding_error_east = new tMIVOMEX_INT32();
        [DataItem("Position Aiding Error Down", "")]
        public tMIVOMEX_INT32 pos_aiding_error_down = new tMIVOMEX_INT32();
        [DataItem("Time Aiding Error", "")]
        public tMIVOMEX_INT32 time_aiding_error = new tMIVOMEX_INT32();
        /// <summary>
        /// Occupies bytes 24-25; the one-byte horizontal uncertainty follows at 26.
        /// </summary>
        [DataItem("Frequency Aiding Error", "")]
        public tMIVOMEX_INT16 freq_aiding_error = new tMIVOMEX_INT16();
        /// <summary>
        /// Single byte at offset 26. Byte 27 belongs to no field, so the two-byte vertical
        /// uncertainty that follows starts at offset 28.
        /// </summary>
        [DataItem("Horizontal Position Uncertainty", "")]
        public tMIVOMEX_UINT8 hor_pos_uncertainty = new tMIVOMEX_UINT8();
        [DataItem("Vertical Position Uncertainty", "")]
        public tMIVOMEX_UINT16 ver_pos_uncertainty = new tMIVOMEX_UINT16();
        /// <summary>
        /// The next six one-byte fields fill offsets 30 through 35 consecutively.
        /// </summary>
        [DataItem("Time Uncertainty", "")]
        public tMIVOMEX_UINT8 time_uncertainty = new tMIVOMEX_UINT8();
        [DataItem("Frequency Uncertainty", "")]
        public tMIVOMEX_UINT8 freq_uncertainty = new tMIVOMEX_UINT8();
        [DataItem("Number of Aided Ephemeris", "")]
        public tMIVOMEX_UINT8 num_aided_ephemeris = new tMIVOMEX_UINT8();
        [DataItem("Number of Aided Acquisition Assistance", "")]
        public tMIVOMEX_UINT8 num_aided_acq_assist = new tMIVOMEX_UINT8();
        [DataItem("Navigation Mode", "")]
        public tMIVOMEX_UINT8 nav_mode = new tMIVOMEX_UINT8();
        [DataItem("Position Mode", "")]
        public tMIVOMEX_UINT8 pos_mode = new tMIVOMEX_UINT8();
        /// <summary>
        /// Two bytes at 36-37, which is why start_mode lands at 38.
        /// </summary>
        [DataItem("Status", "")]
        public tMIVOMEX_UINT16 nav_status = new tMIVOMEX_UINT16();
        [DataItem("Start Mode", "")]
        public tMIVOMEX_UINT8 start_mode = new tMIVOMEX_UINT8();
        [DataItem("Reserved1", "")]
        public tMIVOMEX_UINT8 aiding_status = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads every field from native memory at the base pointer plus its fixed offset; for
        /// example time_uncertainty comes from native+30 and freq_uncertainty from native+31. The
        /// same fullNativeSize is forwarded unchanged to every child, so each child sees the size
        /// of the whole enclosing buffer rather than its own width. Nothing here checks the buffer
        /// length, so the caller must supply at least GetNativeSize() readable bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                // Offset 0 needs no arithmetic; this only wraps the base pointer again.
                IntPtr ip = new IntPtr(native.ToPointer());
                ttff_since_reset.FromNative(ip, fullNativeSize);
            }
            {
                // Each block computes its address from the untouched base pointer instead of
                // advancing a running pointer, so an error in one offset does not shift the fields
                // after it.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 2);
                ttff_since_aiding.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 4);
                ttff_first_nav.FromNative(ip, fullNativeSize);
            }
            {
                // The offset jumps from 4 to 8, so the two bytes after ttff_first_nav are never
                // read.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 8);
                pos_aiding_error_north.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 12);
                pos_aiding_error_east.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 16);
                pos_aiding_error_down.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 20);
                time_aiding_error.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 24);
                freq_aiding_error.FromNative(ip, fullNativeSize);
            }
            {
                // From here most fields are one byte wide, so offsets step by one except around
                // the two-byte fields.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 26);
                hor_pos_uncertainty.FromNative(ip, fullNativeSize);
            }
            {
                // Offset 28 rather than 27, so byte 27 is left unread before the two-byte vertical
                // uncertainty.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 28);
                ver_pos_uncertainty.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 30);
                time_uncertainty.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 31);
                freq_uncertainty.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 32);
                num_aided_ephemeris.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 33);
                num_aided_acq_assist.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 34);
                nav_mode.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 35);
                pos_mode.FromNative(ip, fullNativeSize);
            }
            {
                // nav_status reads two bytes, 36-37, before the last two single-byte fields.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 36);
                nav_status.FromNative(ip, fullNativeSize);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 38);
                start_mode.FromNative(ip, fullNativeSize);
            }
            {
                // Last byte of the record: offset 39 plus one byte gives the 40 that GetNativeSize
                // reports.
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 39);
                aiding_status.FromNative(ip, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes every field back at the same offsets FromNative reads from, so reading and then
        /// writing one buffer keeps each mapped value at its position. Bytes 6-7 and 27 are never
        /// written, so they keep whatever the caller's buffer already held. As with FromNative, the
        /// caller must provide at least GetNativeSize() writable bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ip = new IntPtr(native.ToPointer());
                ttff_since_reset.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 2);
                ttff_since_aiding.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 4);
                ttff_first_nav.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 8);
                pos_aiding_error_north.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 12);
                pos_aiding_error_east.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 16);
                pos_aiding_error_down.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 20);
                time_aiding_error.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 24);
                freq_aiding_error.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 26);
                hor_pos_uncertainty.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 28);
                ver_pos_uncertainty.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 30);
                time_uncertainty.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 31);
                freq_uncertainty.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 32);
                num_aided_ephemeris.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 33);
                num_aided_acq_assist.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 34);
                nav_mode.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 35);
                pos_mode.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 36);
                nav_status.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 38);
                start_mode.ToNative(ip);
            }
            {
                IntPtr ip = new IntPtr((byte*)native.ToPointer() + 39);
                aiding_status.ToNative(ip);
            }
        }

        /// <summary>
        /// Fixed width of the native record. The last field, aiding_status, starts at 39 and is one
        /// byte wide, so 39 + 1 = 40. The AGPS record places its own fields from offset 40 on this
        /// basis, so this value and the offsets above must change together.
        /// </summary>
        public override int GetNativeSize()
        {
            return 40;
        }

        /// <summary>
        /// MarshalAs U1 makes the bool cross an interop boundary as a single byte. The same index
        /// pointer is handed to each child in turn, so values are taken from strings in declaration
        /// order. The method returns false at the first child that fails and does not try the rest.
        /// Children loaded before the failure are not restored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // A failure on this first field returns before any other child is asked to load.
            if (!ttff_since_reset.LoadFromStringList(strings, index)) return false;
            if (!ttff_since_aiding.LoadFromStringList(strings, index)) return false;
            if (!ttff_first_nav.LoadFromStringList(strings, index)) return false;
            if (!pos_aiding_error_north.LoadFromStringList(strings, index)) return false;
            if (!pos_aiding_error_east.LoadFromStringList(strings, index)) return false;
            if (!pos_aiding_error_down.LoadFromStringList(strings, index)) return false;
            if (!time_aiding_error.LoadFromStringList(strings, index)) return false;
            if (!freq_aiding_error.LoadFromStringList(strings, index)) return false;
            if (!hor_pos_uncertainty.LoadFromStringList(strings, index)) return false;
            if (!ver_pos_uncertainty.LoadFromStringList(strings, index)) return false;
            if (!time_uncertainty.LoadFromStringList(strings, index)) return false;
            if (!freq_uncertainty.LoadFromStringList(strings, index)) return false;
            if (!num_aided_ephemeris.LoadFromStringList(strings, index)) return false;
            if (!num_aided_acq_assist.LoadFromStringList(strings, index)) return false;
            if (!nav_mode.LoadFromStringList(strings, index)) return false;
            if (!pos_mode.LoadFromStringList(strings, index)) return false;
            if (!nav_status.LoadFromStringList(strings, index)) return false;
            if (!start_mode.LoadFromStringList(strings, index)) return false;
            if (!aiding_status.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends each field's entries in the same order that LoadFromStringList consumes them.
        /// The two methods stay compatible only while both keep this order.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ttff_since_reset.SaveToStringList(strings);
            ttff_since_aiding.SaveToStringList(strings);
            ttff_first_nav.SaveToStringList(strings);
            pos_aiding_error_north.SaveToStringList(strings);
            pos_aiding_error_east.SaveToStringList(strings);
            pos_aiding_error_down.SaveToStringList(strings);
            time_aiding_error.SaveToStringList(strings);
            freq_aiding_error.SaveToStringList(strings);
            hor_pos_uncertainty.SaveToStringList(strings);
            ver_pos_uncertainty.SaveToStringList(strings);
            time_uncertainty.SaveToStringList(strings);
            freq_uncertainty.SaveToStringList(strings);
            num_aided_ephemeris.SaveToStringList(strings);
            num_aided_acq_assist.SaveToStringList(strings);
            nav_mode.SaveToStringList(strings);
            pos_mode.SaveToStringList(strings);
            nav_status.SaveToStringList(strings);
            start_mode.SaveToStringList(strings);
            aiding_status.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when obj is this type, or a subclass, since the as cast accepts derived
        /// instances, and all nineteen children compare equal through their own Equals. A null or
        /// differently typed obj gives false. The comparison stops at the first mismatching field.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null for both a null obj and an unrelated type, so the single
            // check below covers both cases.
            tMIVOMEX_MSG_SSB_MIVOMEX_STATS other = obj as tMIVOMEX_MSG_SSB_MIVOMEX_STATS;
            if (other == null) return false;
            if (!this.ttff_since_reset.Equals(other.ttff_since_reset)) return false;
            if (!this.ttff_since_aiding.Equals(other.ttff_since_aiding)) return false;
            if (!this.ttff_first_nav.Equals(other.ttff_first_nav)) return false;
            if (!this.pos_aiding_error_north.Equals(other.pos_aiding_error_north)) return false;
            if (!this.pos_aiding_error_east.Equals(other.pos_aiding_error_east)) return false;
            if (!this.pos_aiding_error_down.Equals(other.pos_aiding_error_down)) return false;
            if (!this.time_aiding_error.Equals(other.time_aiding_error)) return false;
            if (!this.freq_aiding_error.Equals(other.freq_aiding_error)) return false;
            if (!this.hor_pos_uncertainty.Equals(other.hor_pos_uncertainty)) return false;
            if (!this.ver_pos_uncertainty.Equals(other.ver_pos_uncertainty)) return false;
            if (!this.time_uncertainty.Equals(other.time_uncertainty)) return false;
            if (!this.freq_uncertainty.Equals(other.freq_uncertainty)) return false;
            if (!this.num_aided_ephemeris.Equals(other.num_aided_ephemeris)) return false;
            if (!this.num_aided_acq_assist.Equals(other.num_aided_acq_assist)) return false;
            if (!this.nav_mode.Equals(other.nav_mode)) return false;
            if (!this.pos_mode.Equals(other.pos_mode)) return false;
            if (!this.nav_status.Equals(other.nav_status)) return false;
            if (!this.start_mode.Equals(other.start_mode)) return false;
            if (!this.aiding_status.Equals(other.aiding_status)) return false;
            return true;
        }
        
        /// <summary>
        /// Builds a new list on every call. The list holds references to the live child fields, not
        /// copies, so changing an item through it changes this record. The order matches the
        /// declaration order used by every other method.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(ttff_since_reset);
            list.Add(ttff_since_aiding);
            list.Add(ttff_first_nav);
            list.Add(pos_aiding_error_north);
            list.Add(pos_aiding_error_east);
            list.Add(pos_aiding_error_down);
            list.Add(time_aiding_error);
            list.Add(freq_aiding_error);
            list.Add(hor_pos_uncertainty);
            list.Add(ver_pos_uncertainty);
            list.Add(time_uncertainty);
            list.Add(freq_uncertainty);
            list.Add(num_aided_ephemeris);
            list.Add(num_aided_acq_assist);
            list.Add(nav_mode);
            list.Add(pos_mode);
            list.Add(nav_status);
            list.Add(start_mode);
            list.Add(aiding_status);
            return list;
        }

        /// <summary>
        /// Reads the fields from the stream in declaration order with no offsets, so the binary
        /// form depends only on each child's own encoding and on call order. It returns false at
        /// the first failing child, and fields loaded before the failure are not restored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!ttff_since_reset.LoadFromBinary(stream)) return false;
            if (!ttff_since_aiding.LoadFromBinary(stream)) return false;
            if (!ttff_first_nav.LoadFromBinary(stream)) return false;
            if (!pos_aiding_error_north.LoadFromBinary(stream)) return false;
            if (!pos_aiding_error_east.LoadFromBinary(stream)) return false;
            if (!pos_aiding_error_down.LoadFromBinary(stream)) return false;
            if (!time_aiding_error.LoadFromBinary(stream)) return false;
            if (!freq_aiding_error.LoadFromBinary(stream)) return false;
            if (!hor_pos_uncertainty.LoadFromBinary(stream)) return false;
            if (!ver_pos_uncertainty.LoadFromBinary(stream)) return false;
            if (!time_uncertainty.LoadFromBinary(stream)) return false;
            if (!freq_uncertainty.LoadFromBinary(stream)) return false;
            if (!num_aided_ephemeris.LoadFromBinary(stream)) return false;
            if (!num_aided_acq_assist.LoadFromBinary(stream)) return false;
            if (!nav_mode.LoadFromBinary(stream)) return false;
            if (!pos_mode.LoadFromBinary(stream)) return false;
            if (!nav_status.LoadFromBinary(stream)) return false;
            if (!start_mode.LoadFromBinary(stream)) return false;
            if (!aiding_status.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes in the same order that LoadFromBinary reads. No separators or offsets are added
        /// here, so the two methods must keep matching order.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ttff_since_reset.SaveToBinary(stream);
            ttff_since_aiding.SaveToBinary(stream);
            ttff_first_nav.SaveToBinary(stream);
            pos_aiding_error_north.SaveToBinary(stream);
            pos_aiding_error_east.SaveToBinary(stream);
            pos_aiding_error_down.SaveToBinary(stream);
            time_aiding_error.SaveToBinary(stream);
            freq_aiding_error.SaveToBinary(stream);
            hor_pos_uncertainty.SaveToBinary(stream);
            ver_pos_uncertainty.SaveToBinary(stream);
            time_uncertainty.SaveToBinary(stream);
            freq_uncertainty.SaveToBinary(stream);
            num_aided_ephemeris.SaveToBinary(stream);
            num_aided_acq_assist.SaveToBinary(stream);
            nav_mode.SaveToBinary(stream);
            pos_mode.SaveToBinary(stream);
            nav_status.SaveToBinary(stream);
            start_mode.SaveToBinary(stream);
            aiding_status.SaveToBinary(stream);
        }
    }
}
