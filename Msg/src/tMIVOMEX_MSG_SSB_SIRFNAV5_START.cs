/*
 * Maps a fixed 244-byte native record onto typed child fields and moves its data between four
 * forms: a raw memory block addressed by byte offsets, a flat list of strings, a sequential binary
 * stream and a list of child items. Every method visits the same 35 fields in declaration order
 * and hands the work to the matching method on each child. As a result, the string and binary
 * forms depend only on that order. The native methods instead place each child at a hard-coded
 * offset, and GetNativeSize reports a total that has to agree with those offsets.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    #region Enum

    #endregion

    #region Struct

    #endregion
    /// <summary>
    /// Every field is built in its own initializer, so no child is null after construction and each
    /// method can call into children without checking.
    /// </summary>
    [DataItem("MivoMexNav Start Version 1.0", "")]
    public class tMIVOMEX_MSG_SSB_SIRFNAV5_START : BaseDataItem
    {
        /// <summary>
        /// Native offset 0, and the first entry in every string and binary sequence.
        /// </summary>
        [DataItem("Start Mode", "")]
        public tMIVOMEX_UINT32 start_mode = new tMIVOMEX_UINT32();

        /// <summary>
        /// This field and the next sit at native offsets 4 and 5, one byte each, with no gap
        /// between them.
        /// </summary>
        [DataItem("UART Max Preamble", "Tracker to Host")]
        public tMIVOMEX_UINT8 uart_max_preamble = new tMIVOMEX_UINT8();

        [DataItem("UART Idle Byte Wakeup Delay", "Tracker to Host")]
        public tMIVOMEX_UINT8 uart_idle_byte_wakeup_delay = new tMIVOMEX_UINT8();

        /// <summary>
        /// Signed, unlike the other clock fields; it starts at native offset 8, so bytes 6 and 7
        /// belong to no field.
        /// </summary>
        [DataItem("Reference Clock Offset", "")]
        public tMIVOMEX_INT32 ref_clk_offset = new tMIVOMEX_INT32();

        [DataItem("Flow Control", "")]
        public tMIVOMEX_UINT8 uart_hw_fc = new tMIVOMEX_UINT8();

        [DataItem("LNA Type", "")]
        public tMIVOMEX_UINT8 lna_type = new tMIVOMEX_UINT8();

        [DataItem("Debug Settings", "")]
        public tMIVOMEX_UINT8 debug_settings = new tMIVOMEX_UINT8();

        /// <summary>
        /// Starts at offset 16, which leaves byte 15 unassigned. The next field starts at 20, so
        /// bytes 18 and 19 are unassigned too.
        /// </summary>
        [DataItem("Reference Clock Warmup Delay", "")]
        public tMIVOMEX_UINT16 ref_clk_warmup_delay = new tMIVOMEX_UINT16();

        [DataItem("Reference Clock Frequency", "")]
        public tMIVOMEX_UINT32 ref_clk_frequency = new tMIVOMEX_UINT32();

        [DataItem("Reference Clock Uncertainty", "")]
        public tMIVOMEX_UINT32 ref_clk_uncertainty = new tMIVOMEX_UINT32();

        [DataItem("Baud rate", "")]
        public tMIVOMEX_UINT32 uart_baud_rate = new tMIVOMEX_UINT32();

        [DataItem("IO Pin Configuration Mode", "")]
        public tMIVOMEX_UINT32 code_load_baud_rate = new tMIVOMEX_UINT32();

        [DataItem("IO Pin Configuration 1", "")]
        public tMIVOMEX_UINT8 io_pin_configuration_mode = new tMIVOMEX_UINT8();

        /// <summary>
        /// Fixed at 14 elements, spanning native offsets 38 to 65 (14 × 2 = 28 bytes), so the next
        /// field begins at 66. Changing the count means shifting every later offset in both native
        /// methods and the value GetNativeSize returns.
        /// </summary>
        [DataItem("IO Pin Configuration 2", "")]
        public ArrayType<tMIVOMEX_UINT16> io_pin_configuration = new ArrayType<tMIVOMEX_UINT16>(14);

        [DataItem("IO Pin Configuration 3", "")]
        public tMIVOMEX_UINT16 i2c_host_address = new tMIVOMEX_UINT16();

        [DataItem("IO Pin Configuration 4", "")]
        public tMIVOMEX_UINT16 i2c_tracker_address = new tMIVOMEX_UINT16();

        [DataItem("IO Pin Configuration 5", "")]
        public tMIVOMEX_UINT8 i2c_mode = new tMIVOMEX_UINT8();

        [DataItem("IO Pin Configuration 6", "")]
        public tMIVOMEX_UINT8 i2c_rate = new tMIVOMEX_UINT8();

        [DataItem("IO Pin Configuration 7", "")]
        public tMIVOMEX_UINT8 spi_rate = new tMIVOMEX_UINT8();

        [DataItem("IO Pin Configuration 8", "")]
        public tMIVOMEX_UINT8 on_off_control = new tMIVOMEX_UINT8();

        [DataItem("IO Pin Configuration 9", "")]
        public tMIVOMEX_UINT8 flash_mode = new tMIVOMEX_UINT8();

        [DataItem("IO Pin Configuration 10", "")]
        public tMIVOMEX_UINT8 storage_mode = new tMIVOMEX_UINT8();

        /// <summary>
        /// 128 one-byte elements covering native offsets 76 to 203 (76 + 128 = 204). Resizing the
        /// array moves every offset from 204 onward.
        /// </summary>
        [DataItem("I2C Host Address", "")]
        public ArrayType<tMIVOMEX_UINT8> tracker_port = new ArrayType<tMIVOMEX_UINT8>(128);

        [DataItem("I2C Tracker Address", "")]
        public tMIVOMEX_UINT8 tracker_port_select = new tMIVOMEX_UINT8();

        /// <summary>
        /// Placed at native offset 208, four bytes before tcxo_control at 212. The one-byte field
        /// before it sits at 204, so bytes 205 to 207 are unassigned.
        /// </summary>
        [DataItem("I2C Mode", "")]
        public tMIVOMEX_BOOL weak_signal_enabled = new tMIVOMEX_BOOL();

        [DataItem("I2C Rate", "")]
        public tMIVOMEX_UINT8 tcxo_control = new tMIVOMEX_UINT8();

        [DataItem("SPI Rate", "")]
        public tMIVOMEX_UINT8 sniffer_disable = new tMIVOMEX_UINT8();

        [DataItem("On Off Control", "")]
        public tMIVOMEX_UINT8 voltage_control = new tMIVOMEX_UINT8();

        [DataItem("Flash Mode", "")]
        public tMIVOMEX_UINT8 power_control = new tMIVOMEX_UINT8();

        [DataItem("Storage Mode", "")]
        public tMIVOMEX_UINT16 msg_wait_control = new tMIVOMEX_UINT16();

        [DataItem("Tracker Port", "")]
        public tMIVOMEX_UINT8 trec_control = new tMIVOMEX_UINT8();

        /// <summary>
        /// Read, written, compared and listed like every other field, so it keeps its place in all
        /// the sequences.
        /// </summary>
        [DataItem("Tracker Port Select", "Reserved")]
        public tMIVOMEX_UINT8 reserved_byte2 = new tMIVOMEX_UINT8();

        [DataItem("Weak Signal Enable", "")]
        public tMIVOMEX_UINT16 pin_SWfunctions = new tMIVOMEX_UINT16();

        /// <summary>
        /// Composite child with its own layout. The offsets 224 and 236 give it a 12-byte span in
        /// the native block.
        /// </summary>
        public tMIVOMEX_CODELOAD_CONFIG codeload_parameters = new tMIVOMEX_CODELOAD_CONFIG();

        /// <summary>
        /// Last field in every sequence; its native span runs from 236 to the 244-byte total, which
        /// is 8 bytes.
        /// </summary>
        public tMIVOMEX_EFUSE_CONFIG efuse_parameters = new tMIVOMEX_EFUSE_CONFIG();

        /// <summary>
        /// C# runs field initializers before the base constructor, so every child exists before any
        /// base-class code executes.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIRFNAV5_START()
            : base()
        {
        }

        /// <summary>
        /// Each child reads from an absolute address, worked out as the block start plus a fixed
        /// offset, so no position carries over from one call to the next. These offsets must match
        /// ToNative exactly and stay within GetNativeSize. fullNativeSize is passed to every child
        /// unchanged, not reduced by that child's offset, so any limit a child applies is measured
        /// against the whole block.
        /// </summary>
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offset 0, so the base pointer is used directly.
            start_mode.FromNative(native, fullNativeSize);
            uart_max_preamble.FromNative(IntPtr.Add(native, 4), fullNativeSize);
            uart_idle_byte_wakeup_delay.FromNative(IntPtr.Add(native, 5), fullNativeSize);
            // The jump from 5 to 8 leaves bytes 6 and 7 outside every field.
            ref_clk_offset.FromNative(IntPtr.Add(native, 8), fullNativeSize);
            uart_hw_fc.FromNative(IntPtr.Add(native, 12), fullNativeSize);
            lna_type.FromNative(IntPtr.Add(native, 13), fullNativeSize);
            debug_settings.FromNative(IntPtr.Add(native, 14), fullNativeSize);
            ref_clk_warmup_delay.FromNative(IntPtr.Add(native, 16), fullNativeSize);
            ref_clk_frequency.FromNative(IntPtr.Add(native, 20), fullNativeSize);
            ref_clk_uncertainty.FromNative(IntPtr.Add(native, 24), fullNativeSize);
            uart_baud_rate.FromNative(IntPtr.Add(native, 28), fullNativeSize);
            code_load_baud_rate.FromNative(IntPtr.Add(native, 32), fullNativeSize);
            io_pin_configuration_mode.FromNative(IntPtr.Add(native, 36), fullNativeSize);
            // The array child gets only its start address, 38. It covers 28 bytes, so the next
            // field lands on 66.
            io_pin_configuration.FromNative(IntPtr.Add(native, 38), fullNativeSize);
            i2c_host_address.FromNative(IntPtr.Add(native, 66), fullNativeSize);
            i2c_tracker_address.FromNative(IntPtr.Add(native, 68), fullNativeSize);
            i2c_mode.FromNative(IntPtr.Add(native, 70), fullNativeSize);
            i2c_rate.FromNative(IntPtr.Add(native, 71), fullNativeSize);
            spi_rate.FromNative(IntPtr.Add(native, 72), fullNativeSize);
            on_off_control.FromNative(IntPtr.Add(native, 73), fullNativeSize);
            flash_mode.FromNative(IntPtr.Add(native, 74), fullNativeSize);
            storage_mode.FromNative(IntPtr.Add(native, 75), fullNativeSize);
            // Starts at 76 and runs for 128 bytes, which puts the next field at 204.
            tracker_port.FromNative(IntPtr.Add(native, 76), fullNativeSize);
            tracker_port_select.FromNative(IntPtr.Add(native, 204), fullNativeSize);
            // Starts at 208, not 205; bytes 205 to 207 are not assigned to any field.
            weak_signal_enabled.FromNative(IntPtr.Add(native, 208), fullNativeSize);
            tcxo_control.FromNative(IntPtr.Add(native, 212), fullNativeSize);
            sniffer_disable.FromNative(IntPtr.Add(native, 213), fullNativeSize);
            voltage_control.FromNative(IntPtr.Add(native, 214), fullNativeSize);
            power_control.FromNative(IntPtr.Add(native, 215), fullNativeSize);
            msg_wait_control.FromNative(IntPtr.Add(native, 216), fullNativeSize);
            trec_control.FromNative(IntPtr.Add(native, 218), fullNativeSize);
            reserved_byte2.FromNative(IntPtr.Add(native, 219), fullNativeSize);
            // Covers bytes 220 and 221. The composite that follows starts at 224, so bytes 222 and
            // 223 are unassigned.
            pin_SWfunctions.FromNative(IntPtr.Add(native, 220), fullNativeSize);
            codeload_parameters.FromNative(IntPtr.Add(native, 224), fullNativeSize);
            // Final native read. Its start of 236 plus 8 bytes reaches the 244 that GetNativeSize
            // reports.
            efuse_parameters.FromNative(IntPtr.Add(native, 236), fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so a block written here reads back field for field.
        /// No buffer length is passed in, so the caller must supply at least GetNativeSize() bytes;
        /// the last child writes starting at offset 236.
        /// </summary>
        public override void ToNative(IntPtr native)
        {
            // Offset 0, matching the first read in FromNative.
            start_mode.ToNative(native);
            uart_max_preamble.ToNative(IntPtr.Add(native, 4));
            uart_idle_byte_wakeup_delay.ToNative(IntPtr.Add(native, 5));
            ref_clk_offset.ToNative(IntPtr.Add(native, 8));
            uart_hw_fc.ToNative(IntPtr.Add(native, 12));
            lna_type.ToNative(IntPtr.Add(native, 13));
            debug_settings.ToNative(IntPtr.Add(native, 14));
            ref_clk_warmup_delay.ToNative(IntPtr.Add(native, 16));
            ref_clk_frequency.ToNative(IntPtr.Add(native, 20));
            ref_clk_uncertainty.ToNative(IntPtr.Add(native, 24));
            uart_baud_rate.ToNative(IntPtr.Add(native, 28));
            code_load_baud_rate.ToNative(IntPtr.Add(native, 32));
            io_pin_configuration_mode.ToNative(IntPtr.Add(native, 36));
            io_pin_configuration.ToNative(IntPtr.Add(native, 38));
            i2c_host_address.ToNative(IntPtr.Add(native, 66));
            i2c_tracker_address.ToNative(IntPtr.Add(native, 68));
            i2c_mode.ToNative(IntPtr.Add(native, 70));
            i2c_rate.ToNative(IntPtr.Add(native, 71));
            spi_rate.ToNative(IntPtr.Add(native, 72));
            on_off_control.ToNative(IntPtr.Add(native, 73));
            flash_mode.ToNative(IntPtr.Add(native, 74));
            storage_mode.ToNative(IntPtr.Add(native, 75));
            tracker_port.ToNative(IntPtr.Add(native, 76));
            tracker_port_select.ToNative(IntPtr.Add(native, 204));
            weak_signal_enabled.ToNative(IntPtr.Add(native, 208));
            tcxo_control.ToNative(IntPtr.Add(native, 212));
            sniffer_disable.ToNative(IntPtr.Add(native, 213));
            voltage_control.ToNative(IntPtr.Add(native, 214));
            power_control.ToNative(IntPtr.Add(native, 215));
            msg_wait_control.ToNative(IntPtr.Add(native, 216));
            trec_control.ToNative(IntPtr.Add(native, 218));
            reserved_byte2.ToNative(IntPtr.Add(native, 219));
            pin_SWfunctions.ToNative(IntPtr.Add(native, 220));
            codeload_parameters.ToNative(IntPtr.Add(native, 224));
            efuse_parameters.ToNative(IntPtr.Add(native, 236));
        }

        /// <summary>
        /// Must stay in step with the offsets above. efuse_parameters starts at 236, so this total
        /// leaves it 8 bytes. Adding or growing a field means raising this value as well.
        /// </summary>
        public override int GetNativeSize()
        {
            return 244;
        }

        /// <summary>
        /// Loads fields in declaration order from a shared cursor. The same index pointer goes to
        /// every child, so wherever one child leaves it is where the next one starts. Loading stops
        /// at the first child that returns false. Fields loaded before that point keep their new
        /// values and later ones keep their old values, so a failed load can leave the object
        /// mixed. The order here must match SaveToStringList; the method is marked unsafe only
        /// because the cursor is a raw int pointer.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // If the first child fails, the method returns with no other field touched.
            if (!start_mode.LoadFromStringList(strings, index)) return false;
            if (!uart_max_preamble.LoadFromStringList(strings, index)) return false;
            if (!uart_idle_byte_wakeup_delay.LoadFromStringList(strings, index)) return false;
            if (!ref_clk_offset.LoadFromStringList(strings, index)) return false;
            if (!uart_hw_fc.LoadFromStringList(strings, index)) return false;
            if (!lna_type.LoadFromStringList(strings, index)) return false;
            if (!debug_settings.LoadFromStringList(strings, index)) return false;
            if (!ref_clk_warmup_delay.LoadFromStringList(strings, index)) return false;
            if (!ref_clk_frequency.LoadFromStringList(strings, index)) return false;
            if (!ref_clk_uncertainty.LoadFromStringList(strings, index)) return false;
            if (!uart_baud_rate.LoadFromStringList(strings, index)) return false;
            if (!code_load_baud_rate.LoadFromStringList(strings, index)) return false;
            if (!io_pin_configuration_mode.LoadFromStringList(strings, index)) return false;
            if (!io_pin_configuration.LoadFromStringList(strings, index)) return false;
            if (!i2c_host_address.LoadFromStringList(strings, index)) return false;
            if (!i2c_tracker_address.LoadFromStringList(strings, index)) return false;
            if (!i2c_mode.LoadFromStringList(strings, index)) return false;
            if (!i2c_rate.LoadFromStringList(strings, index)) return false;
            if (!spi_rate.LoadFromStringList(strings, index)) return false;
            if (!on_off_control.LoadFromStringList(strings, index)) return false;
            if (!flash_mode.LoadFromStringList(strings, index)) return false;
            if (!storage_mode.LoadFromStringList(strings, index)) return false;
            if (!tracker_port.LoadFromStringList(strings, index)) return false;
            if (!tracker_port_select.LoadFromStringList(strings, index)) return false;
            if (!weak_signal_enabled.LoadFromStringList(strings, index)) return false;
            if (!tcxo_control.LoadFromStringList(strings, index)) return false;
            if (!sniffer_disable.LoadFromStringList(strings, index)) return false;
            if (!voltage_control.LoadFromStringList(strings, index)) return false;
            if (!power_control.LoadFromStringList(strings, index)) return false;
            if (!msg_wait_control.LoadFromStringList(strings, index)) return false;
            if (!trec_control.LoadFromStringList(strings, index)) return false;
            if (!reserved_byte2.LoadFromStringList(strings, index)) return false;
            if (!pin_SWfunctions.LoadFromStringList(strings, index)) return false;
            if (!codeload_parameters.LoadFromStringList(strings, index)) return false;
            // The last child's result becomes the method's result, so true means all 35 children
            // succeeded in turn.
            return efuse_parameters.LoadFromStringList(strings, index);
        }

        /// <summary>
        /// Writes each child's strings in the same order LoadFromStringList consumes them, so a
        /// saved list can be loaded back field for field. This method does not clear the list
        /// itself.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // The first entry written, matching the first entry LoadFromStringList reads.
            start_mode.SaveToStringList(strings);
            uart_max_preamble.SaveToStringList(strings);
            uart_idle_byte_wakeup_delay.SaveToStringList(strings);
            ref_clk_offset.SaveToStringList(strings);
            uart_hw_fc.SaveToStringList(strings);
            lna_type.SaveToStringList(strings);
            debug_settings.SaveToStringList(strings);
            ref_clk_warmup_delay.SaveToStringList(strings);
            ref_clk_frequency.SaveToStringList(strings);
            ref_clk_uncertainty.SaveToStringList(strings);
            uart_baud_rate.SaveToStringList(strings);
            code_load_baud_rate.SaveToStringList(strings);
            io_pin_configuration_mode.SaveToStringList(strings);
            io_pin_configuration.SaveToStringList(strings);
            i2c_host_address.SaveToStringList(strings);
            i2c_tracker_address.SaveToStringList(strings);
            i2c_mode.SaveToStringList(strings);
            i2c_rate.SaveToStringList(strings);
            spi_rate.SaveToStringList(strings);
            on_off_control.SaveToStringList(strings);
            flash_mode.SaveToStringList(strings);
            storage_mode.SaveToStringList(strings);
            tracker_port.SaveToStringList(strings);
            tracker_port_select.SaveToStringList(strings);
            weak_signal_enabled.SaveToStringList(strings);
            tcxo_control.SaveToStringList(strings);
            sniffer_disable.SaveToStringList(strings);
            voltage_control.SaveToStringList(strings);
            power_control.SaveToStringList(strings);
            msg_wait_control.SaveToStringList(strings);
            trec_control.SaveToStringList(strings);
            reserved_byte2.SaveToStringList(strings);
            pin_SWfunctions.SaveToStringList(strings);
            codeload_parameters.SaveToStringList(strings);
            efuse_parameters.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares field by field in declaration order and returns false at the first child that
        /// differs. What counts as equal for a child is decided by that child's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of an unrelated
            // type, so both cases fall to the false on the next line. An object of a derived type
            // still passes and is compared on these 35 fields.
            tMIVOMEX_MSG_SSB_SIRFNAV5_START other = obj as tMIVOMEX_MSG_SSB_SIRFNAV5_START;
            if (ReferenceEquals(other, null)) return false;
            if (!start_mode.Equals(other.start_mode)) return false;
            if (!uart_max_preamble.Equals(other.uart_max_preamble)) return false;
            if (!uart_idle_byte_wakeup_delay.Equals(other.uart_idle_byte_wakeup_delay)) return false;
            if (!ref_clk_offset.Equals(other.ref_clk_offset)) return false;
            if (!uart_hw_fc.Equals(other.uart_hw_fc)) return false;
            if (!lna_type.Equals(other.lna_type)) return false;
            if (!debug_settings.Equals(other.debug_settings)) return false;
            if (!ref_clk_warmup_delay.Equals(other.ref_clk_warmup_delay)) return false;
            if (!ref_clk_frequency.Equals(other.ref_clk_frequency)) return false;
            if (!ref_clk_uncertainty.Equals(other.ref_clk_uncertainty)) return false;
            if (!uart_baud_rate.Equals(other.uart_baud_rate)) return false;
            if (!code_load_baud_rate.Equals(other.code_load_baud_rate)) return false;
            if (!io_pin_configuration_mode.Equals(other.io_pin_configuration_mode)) return false;
            if (!io_pin_configuration.Equals(other.io_pin_configuration)) return false;
            if (!i2c_host_address.Equals(other.i2c_host_address)) return false;
            if (!i2c_tracker_address.Equals(other.i2c_tracker_address)) return false;
            if (!i2c_mode.Equals(other.i2c_mode)) return false;
            if (!i2c_rate.Equals(other.i2c_rate)) return false;
            if (!spi_rate.Equals(other.spi_rate)) return false;
            if (!on_off_control.Equals(other.on_off_control)) return false;
            if (!flash_mode.Equals(other.flash_mode)) return false;
            if (!storage_mode.Equals(other.storage_mode)) return false;
            if (!tracker_port.Equals(other.tracker_port)) return false;
            if (!tracker_port_select.Equals(other.tracker_port_select)) return false;
            if (!weak_signal_enabled.Equals(other.weak_signal_enabled)) return false;
            if (!tcxo_control.Equals(other.tcxo_control)) return false;
            if (!sniffer_disable.Equals(other.sniffer_disable)) return false;
            if (!voltage_control.Equals(other.voltage_control)) return false;
            if (!power_control.Equals(other.power_control)) return false;
            if (!msg_wait_control.Equals(other.msg_wait_control)) return false;
            if (!trec_control.Equals(other.trec_control)) return false;
            if (!reserved_byte2.Equals(other.reserved_byte2)) return false;
            if (!pin_SWfunctions.Equals(other.pin_SWfunctions)) return false;
            if (!codeload_parameters.Equals(other.codeload_parameters)) return false;
            // True only when all 35 pairs have matched.
            return efuse_parameters.Equals(other.efuse_parameters);
        }

        /// <summary>
        /// Builds a new list on every call, so callers can add or remove entries without affecting
        /// this object. The entries themselves are the live child objects, so changing one changes
        /// this record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            // No capacity is given; the list grows as the 35 children are added.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(start_mode);
            items.Add(uart_max_preamble);
            items.Add(uart_idle_byte_wakeup_delay);
            items.Add(ref_clk_offset);
            items.Add(uart_hw_fc);
            items.Add(lna_type);
            items.Add(debug_settings);
            items.Add(ref_clk_warmup_delay);
            items.Add(ref_clk_frequency);
            items.Add(ref_clk_uncertainty);
            items.Add(uart_baud_rate);
            items.Add(code_load_baud_rate);
            items.Add(io_pin_configuration_mode);
            items.Add(io_pin_configuration);
            items.Add(i2c_host_address);
            items.Add(i2c_tracker_address);
            items.Add(i2c_mode);
            items.Add(i2c_rate);
            items.Add(spi_rate);
            items.Add(on_off_control);
            items.Add(flash_mode);
            items.Add(storage_mode);
            items.Add(tracker_port);
            items.Add(tracker_port_select);
            items.Add(weak_signal_enabled);
            items.Add(tcxo_control);
            items.Add(sniffer_disable);
            items.Add(voltage_control);
            items.Add(power_control);
            items.Add(msg_wait_control);
            items.Add(trec_control);
            items.Add(reserved_byte2);
            items.Add(pin_SWfunctions);
            items.Add(codeload_parameters);
            items.Add(efuse_parameters);
            // The list order matches the native, string and binary order, so position n here is
            // the nth field everywhere else.
            return items;
        }

        /// <summary>
        /// Reads children one after another from the stream with no offsets. The binary form
        /// therefore follows declaration order, and the native offset table plays no part. As with
        /// the string loader, reading stops at the first child that returns false, and fields
        /// before that point keep what they read.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // A failure here returns before any other field is touched.
            if (!start_mode.LoadFromBinary(stream)) return false;
            if (!uart_max_preamble.LoadFromBinary(stream)) return false;
            if (!uart_idle_byte_wakeup_delay.LoadFromBinary(stream)) return false;
            if (!ref_clk_offset.LoadFromBinary(stream)) return false;
            if (!uart_hw_fc.LoadFromBinary(stream)) return false;
            if (!lna_type.LoadFromBinary(stream)) return false;
            if (!debug_settings.LoadFromBinary(stream)) return false;
            if (!ref_clk_warmup_delay.LoadFromBinary(stream)) return false;
            if (!ref_clk_frequency.LoadFromBinary(stream)) return false;
            if (!ref_clk_uncertainty.LoadFromBinary(stream)) return false;
            if (!uart_baud_rate.LoadFromBinary(stream)) return false;
            if (!code_load_baud_rate.LoadFromBinary(stream)) return false;
            if (!io_pin_configuration_mode.LoadFromBinary(stream)) return false;
            if (!io_pin_configuration.LoadFromBinary(stream)) return false;
            if (!i2c_host_address.LoadFromBinary(stream)) return false;
            if (!i2c_tracker_address.LoadFromBinary(stream)) return false;
            if (!i2c_mode.LoadFromBinary(stream)) return false;
            if (!i2c_rate.LoadFromBinary(stream)) return false;
            if (!spi_rate.LoadFromBinary(stream)) return false;
            if (!on_off_control.LoadFromBinary(stream)) return false;
            if (!flash_mode.LoadFromBinary(stream)) return false;
            if (!storage_mode.LoadFromBinary(stream)) return false;
            if (!tracker_port.LoadFromBinary(stream)) return false;
            if (!tracker_port_select.LoadFromBinary(stream)) return false;
            if (!weak_signal_enabled.LoadFromBinary(stream)) return false;
            if (!tcxo_control.LoadFromBinary(stream)) return false;
            if (!sniffer_disable.LoadFromBinary(stream)) return false;
            if (!voltage_control.LoadFromBinary(stream)) return false;
            if (!power_control.LoadFromBinary(stream)) return false;
            if (!msg_wait_control.LoadFromBinary(stream)) return false;
            if (!trec_control.LoadFromBinary(stream)) return false;
            if (!reserved_byte2.LoadFromBinary(stream)) return false;
            if (!pin_SWfunctions.LoadFromBinary(stream)) return false;
            if (!codeload_parameters.LoadFromBinary(stream)) return false;
            // The last child's result decides the overall result, so true means every child read
            // successfully.
            return efuse_parameters.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes children in the same order LoadFromBinary reads them. Reordering either method
        /// alone would make saved data load into the wrong fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // First value written, matching the first value LoadFromBinary reads.
            start_mode.SaveToBinary(stream);
            uart_max_preamble.SaveToBinary(stream);
            uart_idle_byte_wakeup_delay.SaveToBinary(stream);
            ref_clk_offset.SaveToBinary(stream);
            uart_hw_fc.SaveToBinary(stream);
            lna_type.SaveToBinary(stream);
            debug_settings.SaveToBinary(stream);
            ref_clk_warmup_delay.SaveToBinary(stream);
            ref_clk_frequency.SaveToBinary(stream);
            ref_clk_uncertainty.SaveToBinary(stream);
            uart_baud_rate.SaveToBinary(stream);
            code_load_baud_rate.SaveToBinary(stream);
            io_pin_configuration_mode.SaveToBinary(stream);
            io_pin_configuration.SaveToBinary(stream);
            i2c_host_address.SaveToBinary(stream);
            i2c_tracker_address.SaveToBinary(stream);
            i2c_mode.SaveToBinary(stream);
            i2c_rate.SaveToBinary(stream);
            spi_rate.SaveToBinary(stream);
            on_off_control.SaveToBinary(stream);
            flash_mode.SaveToBinary(stream);
            storage_mode.SaveToBinary(stream);
            tracker_port.SaveToBinary(stream);
            tracker_port_select.SaveToBinary(stream);
            weak_signal_enabled.SaveToBinary(stream);
            tcxo_control.SaveToBinary(stream);
            sniffer_disable.SaveToBinary(stream);
            voltage_control.SaveToBinary(stream);
            power_control.SaveToBinary(stream);
            msg_wait_control.SaveToBinary(stream);
            trec_control.SaveToBinary(stream);
            reserved_byte2.SaveToBinary(stream);
            pin_SWfunctions.SaveToBinary(stream);
            codeload_parameters.SaveToBinary(stream);
            // Final write, matching the final read in LoadFromBinary.
            efuse_parameters.SaveToBinary(stream);
        }
    }
}
