/*
 * Two fixed-layout message records, one 20 bytes and one 14 bytes, each copy their typed scalar
 * fields to and from raw native memory at hard-coded byte offsets, to and from a list of strings,
 * and to and from a binary stream, and compare themselves field by field. Every method walks the
 * same fields in the same declaration order and hands the real work to the field objects. That
 * order is the one contract shared by the native layout, the text form, the binary form, equality
 * and the child list. A field added, removed or moved must be changed in every method and in
 * GetNativeSize together, or a round trip through one form and back through another will put
 * values in the wrong fields.
 */
namespace Msg
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Collections;

    // SSB_HOSTWAKE_CONFIG
    [BaseDataItem.DataItem("Host Wakeup Configuration", "")]
    public class tMIVOMEX_MSG_SSB_HOSTWAKE_CONFIG : BaseDataItem
    {
        /// <summary>
        /// Native offset 0, one byte. The four one-byte fields here fill offsets 0 through 3, so
        /// the first two-byte field starts on an even offset at 4.
        /// </summary>
        [BaseDataItem.DataItem("Host Wake Signal Control", "bitfields: E, DP, PM, PO, TX, IO, EV, F")]
        public tMIVOMEX_UINT8 host_wake_control = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("UART Max Preamble", "")]
        public tMIVOMEX_UINT8 uart_max_preamble = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("UART Idle Byte Wake Up Delay", "")]
        public tMIVOMEX_UINT8 uart_idle_byte_wakeup_delay = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("IO Pin Control", "bitfields: MSB - polarity, lower nibble - GPIO Pin (0-15)")]
        public tMIVOMEX_UINT8 io_pin_control = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 4, two bytes. This field and the next three two-byte fields sit at offsets 4, 6,
        /// 8 and 10.
        /// </summary>
        [BaseDataItem.DataItem("IO Delay Control", "")]
        public tMIVOMEX_UINT16 io_delay_control = new tMIVOMEX_UINT16();

        [BaseDataItem.DataItem("Break Length Control", "")]
        public tMIVOMEX_UINT16 break_length_control = new tMIVOMEX_UINT16();

        [BaseDataItem.DataItem("Pause Length Control", "")]
        public tMIVOMEX_UINT16 pause_length_control = new tMIVOMEX_UINT16();

        [BaseDataItem.DataItem("Sleep Length Control", "")]
        public tMIVOMEX_UINT16 sleep_length_control = new tMIVOMEX_UINT16();

        /// <summary>
        /// Offset 12, four bytes, the only 32-bit field in the record. It starts on a multiple of
        /// four, so the packed layout needs no gap before it.
        /// </summary>
        [BaseDataItem.DataItem("Host Wake Event Control", "bitfileds: 31-DL Full, 30-CGEE Ready, 29-GEO Fencing, (28:0)-available")]
        public tMIVOMEX_UINT32 host_wake_event_control = new tMIVOMEX_UINT32();

        /// <summary>
        /// Offset 16, two bytes. It is followed by the two one-byte fields at 18 and 19, which
        /// bring the block to 20 bytes.
        /// </summary>
        [BaseDataItem.DataItem("IOS ACK/NACK Timeout Control", "")]
        public tMIVOMEX_UINT16 ios_ack_nack_timeout = new tMIVOMEX_UINT16();

        /// <summary>
        /// These reserved bytes still take part in every conversion and in Equals, so two messages
        /// that differ only here compare unequal.
        /// </summary>
        [BaseDataItem.DataItem("Reserved1", "")]
        public tMIVOMEX_UINT8 reserved_byte1 = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Reserved2", "")]
        public tMIVOMEX_UINT8 reserved_byte2 = new tMIVOMEX_UINT8();

        /// <summary>
        /// Reads each field from its own offset past the start of native, computed by byte-pointer
        /// arithmetic; the caller must supply at least GetNativeSize() = 20 readable bytes, as
        /// nothing here checks length. fullNativeSize is passed unchanged to every field rather
        /// than reduced by the offset, so each field sees the size of the whole block, not what
        /// remains after its own position.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            this.host_wake_control.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            this.uart_max_preamble.FromNative(new IntPtr((byte*)native.ToPointer() + 1), fullNativeSize);
            this.uart_idle_byte_wakeup_delay.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
            this.io_pin_control.FromNative(new IntPtr((byte*)native.ToPointer() + 3), fullNativeSize);
            this.io_delay_control.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
            this.break_length_control.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
            this.pause_length_control.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
            this.sleep_length_control.FromNative(new IntPtr((byte*)native.ToPointer() + 10), fullNativeSize);
            // The four-byte field covers bytes 12 through 15; how those bytes become a value is
            // left to the field type.
            this.host_wake_event_control.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
            this.ios_ack_nack_timeout.FromNative(new IntPtr((byte*)native.ToPointer() + 16), fullNativeSize);
            this.reserved_byte1.FromNative(new IntPtr((byte*)native.ToPointer() + 18), fullNativeSize);
            // This is the last read, at offset 19, the final byte of the 20-byte block.
            this.reserved_byte2.FromNative(new IntPtr((byte*)native.ToPointer() + 19), fullNativeSize);
        }

        /// <summary>
        /// Writes each field to the same offset FromNative reads it from, so ToNative followed by
        /// FromNative on the same buffer restores every field. The buffer must already hold at
        /// least 20 writable bytes, since nothing here allocates or checks its length.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            this.host_wake_control.ToNative(new IntPtr(native.ToPointer()));
            this.uart_max_preamble.ToNative(new IntPtr((byte*)native.ToPointer() + 1));
            this.uart_idle_byte_wakeup_delay.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
            this.io_pin_control.ToNative(new IntPtr((byte*)native.ToPointer() + 3));
            this.io_delay_control.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
            this.break_length_control.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
            this.pause_length_control.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
            this.sleep_length_control.ToNative(new IntPtr((byte*)native.ToPointer() + 10));
            this.host_wake_event_control.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
            this.ios_ack_nack_timeout.ToNative(new IntPtr((byte*)native.ToPointer() + 16));
            this.reserved_byte1.ToNative(new IntPtr((byte*)native.ToPointer() + 18));
            this.reserved_byte2.ToNative(new IntPtr((byte*)native.ToPointer() + 19));
        }

        public override int GetNativeSize()
        {
            // 20 = four single bytes (0-3) + four two-byte fields (4-11) + one four-byte field
            // (12-15) + one two-byte field (16-17) + two single bytes (18-19). It must equal the
            // last offset plus that field's width.
            int nativeSize = 20;
            return nativeSize;
        }

        /// <summary>
        /// Each field loads in turn through the same index pointer, so wherever one field leaves
        /// the position is where the next one starts. The first field that returns false stops the
        /// walk and false is returned. Fields earlier in the order keep whatever their own load
        /// set, so a failed call can leave the message partly updated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)this.host_wake_control).LoadFromStringList(strings, index))
            {
                // Returning here skips every later field, so their values stay as they were before
                // the call.
                return false;
            }
            if (!((SimpleDataItem)this.uart_max_preamble).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.uart_idle_byte_wakeup_delay).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_pin_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_delay_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.break_length_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pause_length_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.sleep_length_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.host_wake_event_control).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.ios_ack_nack_timeout).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte1).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte2).LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the list to each field in the same order LoadFromStringList consumes them, so
        /// entries saved here can be read back starting from the index where this message's entries
        /// begin.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)this.host_wake_control).SaveToStringList(strings);
            ((SimpleDataItem)this.uart_max_preamble).SaveToStringList(strings);
            ((SimpleDataItem)this.uart_idle_byte_wakeup_delay).SaveToStringList(strings);
            ((SimpleDataItem)this.io_pin_control).SaveToStringList(strings);
            ((SimpleDataItem)this.io_delay_control).SaveToStringList(strings);
            ((SimpleDataItem)this.break_length_control).SaveToStringList(strings);
            ((SimpleDataItem)this.pause_length_control).SaveToStringList(strings);
            ((SimpleDataItem)this.sleep_length_control).SaveToStringList(strings);
            ((SimpleDataItem)this.host_wake_event_control).SaveToStringList(strings);
            ((SimpleDataItem)this.ios_ack_nack_timeout).SaveToStringList(strings);
            ((SimpleDataItem)this.reserved_byte1).SaveToStringList(strings);
            ((SimpleDataItem)this.reserved_byte2).SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for any object that is not this message type, since the as
        /// cast yields null for both. It then compares the twelve fields pairwise in layout order
        /// and stops at the first pair whose field Equals reports false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_HOSTWAKE_CONFIG s = obj as tMIVOMEX_MSG_SSB_HOSTWAKE_CONFIG;
            // An instance of a type derived from this class also passes the cast and is compared
            // only by these twelve fields.
            if (s == null)
            {
                return false;
            }
            if (!((SimpleDataItem)this.host_wake_control).Equals(s.host_wake_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.uart_max_preamble).Equals(s.uart_max_preamble))
            {
                return false;
            }
            if (!((SimpleDataItem)this.uart_idle_byte_wakeup_delay).Equals(s.uart_idle_byte_wakeup_delay))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_pin_control).Equals(s.io_pin_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_delay_control).Equals(s.io_delay_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.break_length_control).Equals(s.break_length_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pause_length_control).Equals(s.pause_length_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.sleep_length_control).Equals(s.sleep_length_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.host_wake_event_control).Equals(s.host_wake_event_control))
            {
                return false;
            }
            if (!((SimpleDataItem)this.ios_ack_nack_timeout).Equals(s.ios_ack_nack_timeout))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte1).Equals(s.reserved_byte1))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte2).Equals(s.reserved_byte2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new list on every call, in native-layout order. The list itself can be changed
        /// freely, but its entries are the message's own field objects, so editing an entry edits
        /// this message.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                (BaseDataItem) this.host_wake_control,
                (BaseDataItem) this.uart_max_preamble,
                (BaseDataItem) this.uart_idle_byte_wakeup_delay,
                (BaseDataItem) this.io_pin_control,
                (BaseDataItem) this.io_delay_control,
                (BaseDataItem) this.break_length_control,
                (BaseDataItem) this.pause_length_control,
                (BaseDataItem) this.sleep_length_control,
                (BaseDataItem) this.host_wake_event_control,
                (BaseDataItem) this.ios_ack_nack_timeout,
                (BaseDataItem) this.reserved_byte1,
                (BaseDataItem) this.reserved_byte2
            };
        }

        /// <summary>
        /// Reads the fields from the stream one after another in layout order. The binary form has
        /// no offsets, so its order alone decides which field each value goes to. It returns false
        /// at the first failing field, with no step to undo the fields already loaded or to rewind
        /// the stream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)this.host_wake_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.uart_max_preamble).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.uart_idle_byte_wakeup_delay).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_pin_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.io_delay_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.break_length_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pause_length_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.sleep_length_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.host_wake_event_control).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.ios_ack_nack_timeout).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte1).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.reserved_byte2).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the fields in the order LoadFromBinary reads them; the two must stay in step for
        /// a saved message to load back.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)this.host_wake_control).SaveToBinary(stream);
            ((SimpleDataItem)this.uart_max_preamble).SaveToBinary(stream);
            ((SimpleDataItem)this.uart_idle_byte_wakeup_delay).SaveToBinary(stream);
            ((SimpleDataItem)this.io_pin_control).SaveToBinary(stream);
            ((SimpleDataItem)this.io_delay_control).SaveToBinary(stream);
            ((SimpleDataItem)this.break_length_control).SaveToBinary(stream);
            ((SimpleDataItem)this.pause_length_control).SaveToBinary(stream);
            ((SimpleDataItem)this.sleep_length_control).SaveToBinary(stream);
            ((SimpleDataItem)this.host_wake_event_control).SaveToBinary(stream);
            ((SimpleDataItem)this.ios_ack_nack_timeout).SaveToBinary(stream);
            ((SimpleDataItem)this.reserved_byte1).SaveToBinary(stream);
            ((SimpleDataItem)this.reserved_byte2).SaveToBinary(stream);
        }
    }
    // SSB_SET_NAV_MODE
    [BaseDataItem.DataItem("Mode Control", "")]
    public class tMIVOMEX_MSG_SSB_SET_NAV_MODE : BaseDataItem
    {
        /// <summary>
        /// Offset 0, one byte. The five one-byte fields starting here occupy offsets 0 through 4.
        /// </summary>
        [BaseDataItem.DataItem("Reserved1", "TRUE/FALSE")]
        public tMIVOMEX_UINT8 enable_3d = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Degraded Mode", "TRUE/FALSE")]
        public tMIVOMEX_UINT8 enable_con_alt = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Position Calc Mode", "0=d_t, 1=t_d, 2=d_only,")]
        public tMIVOMEX_UINT8 degraded_mode = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Reserved2", "bit0: ABP(0=disabled,1=enabled),")]
        public tMIVOMEX_UINT8 pos_mode_enable = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Altitude", "TRUE/FALSE")]
        public tMIVOMEX_UINT8 dr_enable = new tMIVOMEX_UINT8();

        /// <summary>
        /// Offset 6, two bytes, the only signed field and the only multi-byte field in this record.
        /// Offset 5 is skipped so it starts on an even address, and that byte is neither read by
        /// FromNative nor written by ToNative.
        /// </summary>
        [BaseDataItem.DataItem("Altitude Hold Mode", "-1000..10000 m")]
        public tMIVOMEX_INT16 alt_input = new tMIVOMEX_INT16();

        /// <summary>
        /// Offset 8, one byte. This field and the five one-byte fields after it fill offsets 8
        /// through 13.
        /// </summary>
        [BaseDataItem.DataItem("Altitude Hold Source", "0=auto, 1=always, 2=never")]
        public tMIVOMEX_UINT8 alt_mode = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Reserved3", "0=last, 1=fixed, 2=dynamic")]
        public tMIVOMEX_UINT8 alt_src = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Degraded Time Out", "0 to 120 sec, def 2  sec")]
        public tMIVOMEX_UINT8 coast_timeout = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("DR Time Out", "1 to 120 sec, def 20 sec")]
        public tMIVOMEX_UINT8 degraded_timeout = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("Track Smoothing", "1 to 120 sec, def 5  sec")]
        public tMIVOMEX_UINT8 dr_timeout = new tMIVOMEX_UINT8();

        [BaseDataItem.DataItem("", "xxxxxxx0 disable track smoothing")]
        public tMIVOMEX_UINT8 acq_trk_ctrl = new tMIVOMEX_UINT8();

        /// <summary>
        /// Uses the same scheme as the host wake record with a 14-byte block: one-byte reads at
        /// offsets 0-4 and 8-13 and a two-byte signed read at 6. The caller must supply at least 14
        /// readable bytes, and fullNativeSize is again passed whole to every field.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            this.enable_3d.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            this.enable_con_alt.FromNative(new IntPtr((byte*)native.ToPointer() + 1), fullNativeSize);
            this.degraded_mode.FromNative(new IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
            this.pos_mode_enable.FromNative(new IntPtr((byte*)native.ToPointer() + 3), fullNativeSize);
            this.dr_enable.FromNative(new IntPtr((byte*)native.ToPointer() + 4), fullNativeSize);
            // The offset jumps from 4 to 6 here; byte 5 is a gap that no field maps.
            this.alt_input.FromNative(new IntPtr((byte*)native.ToPointer() + 6), fullNativeSize);
            this.alt_mode.FromNative(new IntPtr((byte*)native.ToPointer() + 8), fullNativeSize);
            this.alt_src.FromNative(new IntPtr((byte*)native.ToPointer() + 9), fullNativeSize);
            this.coast_timeout.FromNative(new IntPtr((byte*)native.ToPointer() + 10), fullNativeSize);
            this.degraded_timeout.FromNative(new IntPtr((byte*)native.ToPointer() + 11), fullNativeSize);
            this.dr_timeout.FromNative(new IntPtr((byte*)native.ToPointer() + 12), fullNativeSize);
            this.acq_trk_ctrl.FromNative(new IntPtr((byte*)native.ToPointer() + 13), fullNativeSize);
        }

        /// <summary>
        /// Writes to the offsets FromNative reads. Byte 5 is never written, so it keeps whatever
        /// the caller's buffer already held there.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            this.enable_3d.ToNative(new IntPtr(native.ToPointer()));
            this.enable_con_alt.ToNative(new IntPtr((byte*)native.ToPointer() + 1));
            this.degraded_mode.ToNative(new IntPtr((byte*)native.ToPointer() + 2));
            this.pos_mode_enable.ToNative(new IntPtr((byte*)native.ToPointer() + 3));
            this.dr_enable.ToNative(new IntPtr((byte*)native.ToPointer() + 4));
            this.alt_input.ToNative(new IntPtr((byte*)native.ToPointer() + 6));
            this.alt_mode.ToNative(new IntPtr((byte*)native.ToPointer() + 8));
            this.alt_src.ToNative(new IntPtr((byte*)native.ToPointer() + 9));
            this.coast_timeout.ToNative(new IntPtr((byte*)native.ToPointer() + 10));
            this.degraded_timeout.ToNative(new IntPtr((byte*)native.ToPointer() + 11));
            this.dr_timeout.ToNative(new IntPtr((byte*)native.ToPointer() + 12));
            this.acq_trk_ctrl.ToNative(new IntPtr((byte*)native.ToPointer() + 13));
        }

        public override int GetNativeSize()
        {
            // 14 = five single bytes (0-4) + one unmapped byte (5) + one two-byte field (6-7) +
            // six single bytes (8-13). The unmapped byte counts toward the size even though no
            // field covers it.
            int nativeSize = 14;
            return nativeSize;
        }

        /// <summary>
        /// Uses the same fail-fast walk over the shared index as the host wake record. The unmapped
        /// byte has no entry in the text form, so only the twelve fields are read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Returning after this first field leaves the other eleven fields untouched by this
            // call.
            if (!((SimpleDataItem)this.enable_3d).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.enable_con_alt).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_mode).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pos_mode_enable).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_enable).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_input).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_mode).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_src).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.coast_timeout).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_timeout).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_timeout).LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)this.acq_trk_ctrl).LoadFromStringList(strings, index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the list to the twelve fields in the order LoadFromStringList reads them back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)this.enable_3d).SaveToStringList(strings);
            ((SimpleDataItem)this.enable_con_alt).SaveToStringList(strings);
            ((SimpleDataItem)this.degraded_mode).SaveToStringList(strings);
            ((SimpleDataItem)this.pos_mode_enable).SaveToStringList(strings);
            ((SimpleDataItem)this.dr_enable).SaveToStringList(strings);
            ((SimpleDataItem)this.alt_input).SaveToStringList(strings);
            ((SimpleDataItem)this.alt_mode).SaveToStringList(strings);
            ((SimpleDataItem)this.alt_src).SaveToStringList(strings);
            ((SimpleDataItem)this.coast_timeout).SaveToStringList(strings);
            ((SimpleDataItem)this.degraded_timeout).SaveToStringList(strings);
            ((SimpleDataItem)this.dr_timeout).SaveToStringList(strings);
            ((SimpleDataItem)this.acq_trk_ctrl).SaveToStringList(strings);
        }

        /// <summary>
        /// Rejects null and other types through the as cast, then compares the twelve fields in
        /// layout order. Byte 5 is not held by the object, so two messages loaded through
        /// FromNative from buffers that differ only at offset 5 compare equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SET_NAV_MODE s = obj as tMIVOMEX_MSG_SSB_SET_NAV_MODE;
            if (s == null)
            {
                return false;
            }
            if (!((SimpleDataItem)this.enable_3d).Equals(s.enable_3d))
            {
                return false;
            }
            if (!((SimpleDataItem)this.enable_con_alt).Equals(s.enable_con_alt))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_mode).Equals(s.degraded_mode))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pos_mode_enable).Equals(s.pos_mode_enable))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_enable).Equals(s.dr_enable))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_input).Equals(s.alt_input))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_mode).Equals(s.alt_mode))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_src).Equals(s.alt_src))
            {
                return false;
            }
            if (!((SimpleDataItem)this.coast_timeout).Equals(s.coast_timeout))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_timeout).Equals(s.degraded_timeout))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_timeout).Equals(s.dr_timeout))
            {
                return false;
            }
            if (!((SimpleDataItem)this.acq_trk_ctrl).Equals(s.acq_trk_ctrl))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, in the same order as the fields' offsets and the text
        /// and binary forms. Its entries are the live field objects.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                (BaseDataItem) this.enable_3d,
                (BaseDataItem) this.enable_con_alt,
                (BaseDataItem) this.degraded_mode,
                (BaseDataItem) this.pos_mode_enable,
                (BaseDataItem) this.dr_enable,
                (BaseDataItem) this.alt_input,
                (BaseDataItem) this.alt_mode,
                (BaseDataItem) this.alt_src,
                (BaseDataItem) this.coast_timeout,
                (BaseDataItem) this.degraded_timeout,
                (BaseDataItem) this.dr_timeout,
                (BaseDataItem) this.acq_trk_ctrl
            };
        }

        /// <summary>
        /// Reads the twelve fields in sequence with no step for byte 5, so the binary form of this
        /// record carries only the fields. It returns false at the first field that fails, without
        /// undoing the fields already loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((SimpleDataItem)this.enable_3d).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.enable_con_alt).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_mode).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.pos_mode_enable).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_enable).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_input).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_mode).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.alt_src).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.coast_timeout).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.degraded_timeout).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.dr_timeout).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)this.acq_trk_ctrl).LoadFromBinary(stream))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads; keep the two sequences identical when changing
        /// fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)this.enable_3d).SaveToBinary(stream);
            ((SimpleDataItem)this.enable_con_alt).SaveToBinary(stream);
            ((SimpleDataItem)this.degraded_mode).SaveToBinary(stream);
            ((SimpleDataItem)this.pos_mode_enable).SaveToBinary(stream);
            ((SimpleDataItem)this.dr_enable).SaveToBinary(stream);
            ((SimpleDataItem)this.alt_input).SaveToBinary(stream);
            ((SimpleDataItem)this.alt_mode).SaveToBinary(stream);
            ((SimpleDataItem)this.alt_src).SaveToBinary(stream);
            ((SimpleDataItem)this.coast_timeout).SaveToBinary(stream);
            ((SimpleDataItem)this.degraded_timeout).SaveToBinary(stream);
            ((SimpleDataItem)this.dr_timeout).SaveToBinary(stream);
            ((SimpleDataItem)this.acq_trk_ctrl).SaveToBinary(stream);
        }
    }
}
