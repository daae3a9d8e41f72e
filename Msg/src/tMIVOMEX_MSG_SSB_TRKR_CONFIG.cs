/*
 * Holds one tracker configuration record of 25 fields and moves it between four forms: a fixed
 * 76-byte native memory block, a list of strings, a sequential binary stream, and a flat list of
 * child items. Every conversion method visits the fields in the same order as their declarations.
 * Native conversion uses fixed byte offsets with alignment gaps, while the string and binary paths
 * use call order alone. The loading methods stop at the first child that fails, so fields visited
 * before the failure keep their new values. Equality is checked field by field in that same order.
 */
namespace Msg {
    using Marshal = System.Runtime.InteropServices.Marshal;
    /// <summary>
    /// Field declaration order matters. FromNative, ToNative, both string-list methods, both binary
    /// methods, Equals and GetChildItems all walk the fields in this sequence. A new field has to
    /// be added at the matching position in every one of them, or the forms fall out of step.
    /// </summary>
    [DataItemAttribute("Tracker Configuration Version 4.0", "")]
    public class tMIVOMEX_MSG_SSB_TRKR_CONFIG : BaseDataItem {
        /// <summary>
        /// Native bytes 0–3.
        /// </summary>
        [DataItemAttribute("Reference Clock Frequency", "The unit is in Hz")]
        public tMIVOMEX_UINT32 ref_clk_frequency;
        /// <summary>
        /// Native bytes 4–5. Bytes 6–7 are left unused so that the next 4-byte field starts at
        /// offset 8.
        /// </summary>
        [DataItemAttribute("Reference Clock Warmup Delay", "The unit is in RTC cycles.")]
        public tMIVOMEX_UINT16 ref_clk_warmup_delay;
        /// <summary>
        /// Native bytes 8–11.
        /// </summary>
        [DataItemAttribute("Reference Clock Uncertainty", "The unit is in ppb")]
        public tMIVOMEX_UINT32 ref_clk_uncertainty;
        /// <summary>
        /// Native bytes 12–15, read and written as a signed 32-bit value, unlike the unsigned clock
        /// fields around it.
        /// </summary>
        [DataItemAttribute("Reference Clock Offset", "The unit is in Hz")]
        public tMIVOMEX_INT32 ref_clk_offset;
        /// <summary>
        /// Native byte 16.
        /// </summary>
        [DataItemAttribute("External LNA Enable", "Bit 0:    0=Internal, 1=External")]
        public tMIVOMEX_UINT8 ext_lna_enable;
        /// <summary>
        /// Native byte 17.
        /// </summary>
        [DataItemAttribute("IO Pin Config Enable", "0= ignore IoPinConfig field, 1=apply IoPinConfig field")]
        public tMIVOMEX_UINT8 io_pin_config_enable;
        /// <summary>
        /// Fourteen 16-bit entries take native bytes 18–45. Bytes 46–47 are unused so that
        /// uart_baud_rate starts on offset 48.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO0", "")]
        public ArrayType<tMIVOMEX_UINT16> io_pin_config;
        /// <summary>
        /// Native bytes 48–51.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO1", "UART baud")]
        public tMIVOMEX_UINT32 uart_baud_rate;
        /// <summary>
        /// Native byte 52.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO2", "0= HW flow control OFF, 1= ON")]
        public tMIVOMEX_UINT8 uart_hw_fc;
        /// <summary>
        /// Native byte 53.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO3", "Number of bytes worth of delay between preamble transmissions")]
        public tMIVOMEX_UINT8 uart_idle_byte_wakeup_delay;
        /// <summary>
        /// Native byte 54. Byte 55 is unused so that i2c_master_addr starts on the even offset 56.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO4", "The unit is in number of message transmissions")]
        public tMIVOMEX_UINT8 uart_max_preamble;
        /// <summary>
        /// Native bytes 56–57.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO5", "I2C Master (host) address")]
        public tMIVOMEX_UINT16 i2c_master_addr;
        /// <summary>
        /// Native bytes 58–59.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO6", "I2C Slave (Tracker) address")]
        public tMIVOMEX_UINT16 i2c_slave_addr;
        /// <summary>
        /// Native byte 60.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO7", "0=100 kbps,1=400 kbps, 2=1000 kbps, 3= 3400 kbps")]
        public tMIVOMEX_UINT8 i2c_rate;
        /// <summary>
        /// Native byte 61.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO8", "0=Slave, 1=Multi-master")]
        public tMIVOMEX_UINT8 i2c_mode;
        /// <summary>
        /// Native bytes 62–63.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO9", "Maximum message length of I2C Msg")]
        public tMIVOMEX_UINT16 i2c_max_msg_length;
        /// <summary>
        /// Native byte 64.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO10", "Power Control On Off Control Byte")]
        public tMIVOMEX_UINT8 pwr_ctrl_on_off;
        /// <summary>
        /// Native byte 65.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO11", "TCXO output control:")]
        public tMIVOMEX_UINT8 tcxo_control;
        /// <summary>
        /// Native byte 66.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO12", "Sniffer disable, 0=all sniffers enabled, 1=all sniffers disabled")]
        public tMIVOMEX_UINT8 sniffer_disable;
        /// <summary>
        /// Native byte 67.
        /// </summary>
        [DataItemAttribute("IO Pin Config GPIO13", "Battery Voltage Monitoring (3 bits)")]
        public tMIVOMEX_UINT8 voltage_control;
        /// <summary>
        /// Native byte 68. Byte 69 is unused so that msg_wait_control starts on the even offset 70.
        /// </summary>
        [DataItemAttribute("UART Max Premable", "ULP Enable (for Hibernate or Standby), 0 = disable, 1 = enable")]
        public tMIVOMEX_UINT8 power_control;
        /// <summary>
        /// Native bytes 70–71.
        /// </summary>
        [DataItemAttribute("UART Idle Byte Wakeup Delay", "Delay in 0.1 ms units (15 LS bits), minimum is 0, next valid value")]
        public tMIVOMEX_UINT16 msg_wait_control;
        /// <summary>
        /// Native byte 72.
        /// </summary>
        [DataItemAttribute("UART Baud", "Temperature recorder sensor configuration")]
        public tMIVOMEX_UINT8 trec_control;
        /// <summary>
        /// Native byte 73.
        /// </summary>
        [DataItemAttribute("UART HW Flow Control", "Reserved byte - 0")]
        public tMIVOMEX_UINT8 reserved_byte2;
        /// <summary>
        /// Native bytes 74–75, the last two bytes of the 76-byte block reported by GetNativeSize.
        /// </summary>
        [DataItemAttribute("I2C Master Address", "Pin assigned to function: 0 = un-assigned, 1=GPIO0, 2=GPIO1, etc")]
        public tMIVOMEX_UINT16 pin_SWfunctions;
        /// <summary>
        /// Gives every field its own instance before any load, compare or save call touches it. The
        /// other methods call members on each field without null checks, so they depend on this
        /// constructor having run.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TRKR_CONFIG() {
            ref_clk_frequency = new tMIVOMEX_UINT32();
            ref_clk_warmup_delay = new tMIVOMEX_UINT16();
            ref_clk_uncertainty = new tMIVOMEX_UINT32();
            ref_clk_offset = new tMIVOMEX_INT32();
            ext_lna_enable = new tMIVOMEX_UINT8();
            io_pin_config_enable = new tMIVOMEX_UINT8();
            // The length of 14 fixes the array's native span: 14 entries × 2 bytes = 28 bytes,
            // running from offset 18 to 45. Changing the count would move every later offset in
            // FromNative and ToNative and the total in GetNativeSize.
            io_pin_config = new ArrayType<tMIVOMEX_UINT16>(14);
            uart_baud_rate = new tMIVOMEX_UINT32();
            uart_hw_fc = new tMIVOMEX_UINT8();
            uart_idle_byte_wakeup_delay = new tMIVOMEX_UINT8();
            uart_max_preamble = new tMIVOMEX_UINT8();
            i2c_master_addr = new tMIVOMEX_UINT16();
            i2c_slave_addr = new tMIVOMEX_UINT16();
            i2c_rate = new tMIVOMEX_UINT8();
            i2c_mode = new tMIVOMEX_UINT8();
            i2c_max_msg_length = new tMIVOMEX_UINT16();
            pwr_ctrl_on_off = new tMIVOMEX_UINT8();
            tcxo_control = new tMIVOMEX_UINT8();
            sniffer_disable = new tMIVOMEX_UINT8();
            voltage_control = new tMIVOMEX_UINT8();
            power_control = new tMIVOMEX_UINT8();
            msg_wait_control = new tMIVOMEX_UINT16();
            trec_control = new tMIVOMEX_UINT8();
            reserved_byte2 = new tMIVOMEX_UINT8();
            pin_SWfunctions = new tMIVOMEX_UINT16();
	    }
        /// <summary>
        /// Reads each field from the native block at its own fixed offset from native. It passes
        /// fullNativeSize on unchanged to every child. The offsets cover 76 bytes, so native should
        /// point at a block laid out as GetNativeSize describes. Offsets 6–7, 46–47, 55 and 69 are
        /// skipped, so their contents never reach this object.
        /// </summary>
        public override void FromNative(System.IntPtr native, int fullNativeSize) {
            ((tMIVOMEX_UINT32) ref_clk_frequency).FromNative((System.IntPtr) (native), fullNativeSize);
            ((tMIVOMEX_UINT16) ref_clk_warmup_delay).FromNative((System.IntPtr) (native + 4), fullNativeSize);
            ((tMIVOMEX_UINT32) ref_clk_uncertainty).FromNative((System.IntPtr) (native + 8), fullNativeSize);
            ((tMIVOMEX_INT32) ref_clk_offset).FromNative((System.IntPtr) (native + 12), fullNativeSize);
            ((tMIVOMEX_UINT8) ext_lna_enable).FromNative((System.IntPtr) (native + 16), fullNativeSize);
            ((tMIVOMEX_UINT8) io_pin_config_enable).FromNative((System.IntPtr) (native + 17), fullNativeSize);
            // The array reads from offset 18 through its own FromNative without a cast. Its 28
            // bytes end at 45, which is why uart_baud_rate is read at 48 rather than 46.
            io_pin_config .FromNative((System.IntPtr) (native + 18), fullNativeSize);
            ((tMIVOMEX_UINT32) uart_baud_rate).FromNative((System.IntPtr) (native + 48), fullNativeSize);
            ((tMIVOMEX_UINT8) uart_hw_fc).FromNative((System.IntPtr) (native + 52), fullNativeSize);
            ((tMIVOMEX_UINT8) uart_idle_byte_wakeup_delay).FromNative((System.IntPtr) (native + 53), fullNativeSize);
            ((tMIVOMEX_UINT8) uart_max_preamble).FromNative((System.IntPtr) (native + 54), fullNativeSize);
            ((tMIVOMEX_UINT16) i2c_master_addr).FromNative((System.IntPtr) (native + 56), fullNativeSize);
            ((tMIVOMEX_UINT16) i2c_slave_addr).FromNative((System.IntPtr) (native + 58), fullNativeSize);
            ((tMIVOMEX_UINT8) i2c_rate).FromNative((System.IntPtr) (native + 60), fullNativeSize);
            ((tMIVOMEX_UINT8) i2c_mode).FromNative((System.IntPtr) (native + 61), fullNativeSize);
            ((tMIVOMEX_UINT16) i2c_max_msg_length).FromNative((System.IntPtr) (native + 62), fullNativeSize);
            ((tMIVOMEX_UINT8) pwr_ctrl_on_off).FromNative((System.IntPtr) (native + 64), fullNativeSize);
            ((tMIVOMEX_UINT8) tcxo_control).FromNative((System.IntPtr) (native + 65), fullNativeSize);
            ((tMIVOMEX_UINT8) sniffer_disable).FromNative((System.IntPtr) (native + 66), fullNativeSize);
            ((tMIVOMEX_UINT8) voltage_control).FromNative((System.IntPtr) (native + 67), fullNativeSize);
            ((tMIVOMEX_UINT8) power_control).FromNative((System.IntPtr) (native + 68), fullNativeSize);
            ((tMIVOMEX_UINT16) msg_wait_control).FromNative((System.IntPtr) (native + 70), fullNativeSize);
            ((tMIVOMEX_UINT8) trec_control).FromNative((System.IntPtr) (native + 72), fullNativeSize);
            ((tMIVOMEX_UINT8) reserved_byte2).FromNative((System.IntPtr) (native + 73), fullNativeSize);
            ((tMIVOMEX_UINT16) pin_SWfunctions).FromNative((System.IntPtr) (native + 74), fullNativeSize);
        }
        /// <summary>
        /// Writes each field back at the same offsets FromNative reads, so a write followed by a
        /// read on the same block gives the same values. Nothing in this method writes bytes 6–7,
        /// 46–47, 55 or 69, so those bytes keep whatever the destination buffer held before.
        /// </summary>
        public override void ToNative(System.IntPtr native) {
            ((tMIVOMEX_UINT32) ref_clk_frequency).ToNative((System.IntPtr) (native));
            ((tMIVOMEX_UINT16) ref_clk_warmup_delay).ToNative((System.IntPtr) (native + 4));
            ((tMIVOMEX_UINT32) ref_clk_uncertainty).ToNative((System.IntPtr) (native + 8));
            ((tMIVOMEX_INT32) ref_clk_offset).ToNative((System.IntPtr) (native + 12));
            ((tMIVOMEX_UINT8) ext_lna_enable).ToNative((System.IntPtr) (native + 16));
            ((tMIVOMEX_UINT8) io_pin_config_enable).ToNative((System.IntPtr) (native + 17));
            // Writes the fourteen 16-bit entries starting at offset 18, filling through offset 45.
            io_pin_config .ToNative((System.IntPtr) (native + 18));
            ((tMIVOMEX_UINT32) uart_baud_rate).ToNative((System.IntPtr) (native + 48));
            ((tMIVOMEX_UINT8) uart_hw_fc).ToNative((System.IntPtr) (native + 52));
            ((tMIVOMEX_UINT8) uart_idle_byte_wakeup_delay).ToNative((System.IntPtr) (native + 53));
            ((tMIVOMEX_UINT8) uart_max_preamble).ToNative((System.IntPtr) (native + 54));
            ((tMIVOMEX_UINT16) i2c_master_addr).ToNative((System.IntPtr) (native + 56));
            ((tMIVOMEX_UINT16) i2c_slave_addr).ToNative((System.IntPtr) (native + 58));
            ((tMIVOMEX_UINT8) i2c_rate).ToNative((System.IntPtr) (native + 60));
            ((tMIVOMEX_UINT8) i2c_mode).ToNative((System.IntPtr) (native + 61));
            ((tMIVOMEX_UINT16) i2c_max_msg_length).ToNative((System.IntPtr) (native + 62));
            ((tMIVOMEX_UINT8) pwr_ctrl_on_off).ToNative((System.IntPtr) (native + 64));
            ((tMIVOMEX_UINT8) tcxo_control).ToNative((System.IntPtr) (native + 65));
            ((tMIVOMEX_UINT8) sniffer_disable).ToNative((System.IntPtr) (native + 66));
            ((tMIVOMEX_UINT8) voltage_control).ToNative((System.IntPtr) (native + 67));
            ((tMIVOMEX_UINT8) power_control).ToNative((System.IntPtr) (native + 68));
            ((tMIVOMEX_UINT16) msg_wait_control).ToNative((System.IntPtr) (native + 70));
            ((tMIVOMEX_UINT8) trec_control).ToNative((System.IntPtr) (native + 72));
            ((tMIVOMEX_UINT8) reserved_byte2).ToNative((System.IntPtr) (native + 73));
            ((tMIVOMEX_UINT16) pin_SWfunctions).ToNative((System.IntPtr) (native + 74));
        }
        /// <summary>
        /// The size is the last field's offset plus its width: pin_SWfunctions starts at 74 and is
        /// 2 bytes wide, giving 76. Gaps inside the block are counted, but no trailing padding
        /// follows.
        /// </summary>
        public override int GetNativeSize() {
            return 76;
        }
        /// <summary>
        /// Fills the fields from consecutive string entries in declaration order. The same index
        /// pointer goes to each child in turn, so whatever position one child leaves behind is
        /// where the next child starts. The return value is marshalled as a one-byte boolean.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
            // This and each following check return false as soon as one child rejects its input.
            // Fields after the failing one are not visited, while fields before it have already
            // taken their new values. On failure the object can hold a mix of old and new values.
            if (!((SimpleDataItem) ref_clk_frequency).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) ref_clk_warmup_delay).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) ref_clk_uncertainty).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) ref_clk_offset).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) ext_lna_enable).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) io_pin_config_enable).LoadFromStringList(strings, index)) {
                return false;
            }
            // The array loads through its own method without a cast and works with the shared
            // index like the scalar fields.
            if (!io_pin_config .LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) uart_baud_rate).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) uart_hw_fc).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) uart_idle_byte_wakeup_delay).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) uart_max_preamble).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) i2c_master_addr).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) i2c_slave_addr).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) i2c_rate).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) i2c_mode).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) i2c_max_msg_length).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) pwr_ctrl_on_off).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) tcxo_control).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) sniffer_disable).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) voltage_control).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) power_control).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) msg_wait_control).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) trec_control).LoadFromStringList(strings, index)) {
                return false;
            }
            if (!((SimpleDataItem) reserved_byte2).LoadFromStringList(strings, index)) {
                return false;
            }
            // The last field's result is returned directly, so success means all 25 children
            // loaded.
            return ((SimpleDataItem) pin_SWfunctions).LoadFromStringList(strings, index);
        }
        /// <summary>
        /// Appends one entry group per field in the order LoadFromStringList reads them. A saved
        /// list can therefore be loaded back in the same sequence. Entries already in strings are
        /// left in place, since this method only adds.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            ((SimpleDataItem) ref_clk_frequency).SaveToStringList(strings);
            ((SimpleDataItem) ref_clk_warmup_delay).SaveToStringList(strings);
            ((SimpleDataItem) ref_clk_uncertainty).SaveToStringList(strings);
            ((SimpleDataItem) ref_clk_offset).SaveToStringList(strings);
            ((SimpleDataItem) ext_lna_enable).SaveToStringList(strings);
            ((SimpleDataItem) io_pin_config_enable).SaveToStringList(strings);
            // The array contributes its entries at this position, between io_pin_config_enable and
            // uart_baud_rate.
            io_pin_config .SaveToStringList(strings);
            ((SimpleDataItem) uart_baud_rate).SaveToStringList(strings);
            ((SimpleDataItem) uart_hw_fc).SaveToStringList(strings);
            ((SimpleDataItem) uart_idle_byte_wakeup_delay).SaveToStringList(strings);
            ((SimpleDataItem) uart_max_preamble).SaveToStringList(strings);
            ((SimpleDataItem) i2c_master_addr).SaveToStringList(strings);
            ((SimpleDataItem) i2c_slave_addr).SaveToStringList(strings);
            ((SimpleDataItem) i2c_rate).SaveToStringList(strings);
            ((SimpleDataItem) i2c_mode).SaveToStringList(strings);
            ((SimpleDataItem) i2c_max_msg_length).SaveToStringList(strings);
            ((SimpleDataItem) pwr_ctrl_on_off).SaveToStringList(strings);
            ((SimpleDataItem) tcxo_control).SaveToStringList(strings);
            ((SimpleDataItem) sniffer_disable).SaveToStringList(strings);
            ((SimpleDataItem) voltage_control).SaveToStringList(strings);
            ((SimpleDataItem) power_control).SaveToStringList(strings);
            ((SimpleDataItem) msg_wait_control).SaveToStringList(strings);
            ((SimpleDataItem) trec_control).SaveToStringList(strings);
            ((SimpleDataItem) reserved_byte2).SaveToStringList(strings);
            ((SimpleDataItem) pin_SWfunctions).SaveToStringList(strings);
        }
        /// <summary>
        /// Returns false for null or for an object of another type. Otherwise it compares fields in
        /// declaration order and stops at the first one that differs. The result is marshalled as a
        /// one-byte boolean.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // The as cast gives null for both a null argument and an object of another type, so a
            // single check below handles both.
            tMIVOMEX_MSG_SSB_TRKR_CONFIG rhs = obj as tMIVOMEX_MSG_SSB_TRKR_CONFIG;
            // The cast to object means this null test is a plain reference check.
            if ((object) rhs == null) {
                return false;
            }
            if (!((tMIVOMEX_UINT32) ref_clk_frequency).Equals(rhs.ref_clk_frequency)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) ref_clk_warmup_delay).Equals(rhs.ref_clk_warmup_delay)) {
                return false;
            }
            if (!((tMIVOMEX_UINT32) ref_clk_uncertainty).Equals(rhs.ref_clk_uncertainty)) {
                return false;
            }
            if (!((tMIVOMEX_INT32) ref_clk_offset).Equals(rhs.ref_clk_offset)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) ext_lna_enable).Equals(rhs.ext_lna_enable)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) io_pin_config_enable).Equals(rhs.io_pin_config_enable)) {
                return false;
            }
            // The array is compared through its own Equals, so the result depends on how that type
            // compares its fourteen entries.
            if (!io_pin_config .Equals(rhs.io_pin_config)) {
                return false;
            }
            if (!((tMIVOMEX_UINT32) uart_baud_rate).Equals(rhs.uart_baud_rate)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_hw_fc).Equals(rhs.uart_hw_fc)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_idle_byte_wakeup_delay).Equals(rhs.uart_idle_byte_wakeup_delay)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_max_preamble).Equals(rhs.uart_max_preamble)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_master_addr).Equals(rhs.i2c_master_addr)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_slave_addr).Equals(rhs.i2c_slave_addr)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) i2c_rate).Equals(rhs.i2c_rate)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) i2c_mode).Equals(rhs.i2c_mode)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_max_msg_length).Equals(rhs.i2c_max_msg_length)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) pwr_ctrl_on_off).Equals(rhs.pwr_ctrl_on_off)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) tcxo_control).Equals(rhs.tcxo_control)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) sniffer_disable).Equals(rhs.sniffer_disable)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) voltage_control).Equals(rhs.voltage_control)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) power_control).Equals(rhs.power_control)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) msg_wait_control).Equals(rhs.msg_wait_control)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) trec_control).Equals(rhs.trec_control)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) reserved_byte2).Equals(rhs.reserved_byte2)) {
                return false;
            }
            // Two records are equal only when all 25 fields match. This last comparison decides
            // the result once the others have passed.
            return ((tMIVOMEX_UINT16) pin_SWfunctions).Equals(rhs.pin_SWfunctions);
        }
        /// <summary>
        /// Builds a new list on every call, so callers can add to or reorder it without affecting
        /// later calls. It holds 25 entries in declaration order, and the fourteen-entry array
        /// counts as one entry.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            System.Collections.Generic.List<BaseDataItem> items = new System.Collections.Generic.List<BaseDataItem>();
            items.Add(ref_clk_frequency);
            items.Add(ref_clk_warmup_delay);
            items.Add(ref_clk_uncertainty);
            items.Add(ref_clk_offset);
            items.Add(ext_lna_enable);
            items.Add(io_pin_config_enable);
            // The array goes in as a single item, not as its fourteen entries.
            items.Add(io_pin_config);
            items.Add(uart_baud_rate);
            items.Add(uart_hw_fc);
            items.Add(uart_idle_byte_wakeup_delay);
            items.Add(uart_max_preamble);
            items.Add(i2c_master_addr);
            items.Add(i2c_slave_addr);
            items.Add(i2c_rate);
            items.Add(i2c_mode);
            items.Add(i2c_max_msg_length);
            items.Add(pwr_ctrl_on_off);
            items.Add(tcxo_control);
            items.Add(sniffer_disable);
            items.Add(voltage_control);
            items.Add(power_control);
            items.Add(msg_wait_control);
            items.Add(trec_control);
            items.Add(reserved_byte2);
            items.Add(pin_SWfunctions);
            return items;
        }
        /// <summary>
        /// Reads the fields from the stream one after another in declaration order. No offsets are
        /// passed, so the layout here is set only by call order, and the native alignment gaps play
        /// no part. Like the string loader, it stops at the first failed read and leaves earlier
        /// fields updated.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if (!((tMIVOMEX_UINT32) ref_clk_frequency).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) ref_clk_warmup_delay).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT32) ref_clk_uncertainty).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_INT32) ref_clk_offset).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) ext_lna_enable).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) io_pin_config_enable).LoadFromBinary(stream)) {
                return false;
            }
            // The array reads its entries from the stream at this point, between
            // io_pin_config_enable and uart_baud_rate.
            if (!io_pin_config .LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT32) uart_baud_rate).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_hw_fc).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_idle_byte_wakeup_delay).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) uart_max_preamble).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_master_addr).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_slave_addr).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) i2c_rate).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) i2c_mode).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) i2c_max_msg_length).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) pwr_ctrl_on_off).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) tcxo_control).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) sniffer_disable).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) voltage_control).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) power_control).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT16) msg_wait_control).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) trec_control).LoadFromBinary(stream)) {
                return false;
            }
            if (!((tMIVOMEX_UINT8) reserved_byte2).LoadFromBinary(stream)) {
                return false;
            }
            // The last field's result becomes the method's result, so success means all 25
            // children were read.
            return ((tMIVOMEX_UINT16) pin_SWfunctions).LoadFromBinary(stream);
        }
        /// <summary>
        /// Writes the fields to the stream in the order LoadFromBinary reads them, so the two calls
        /// round-trip. There is no per-field error reporting: the method returns nothing.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            ((tMIVOMEX_UINT32) ref_clk_frequency).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) ref_clk_warmup_delay).SaveToBinary(stream);
            ((tMIVOMEX_UINT32) ref_clk_uncertainty).SaveToBinary(stream);
            ((tMIVOMEX_INT32) ref_clk_offset).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) ext_lna_enable).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) io_pin_config_enable).SaveToBinary(stream);
            // The array writes its entries at this position, matching where LoadFromBinary expects
            // them.
            io_pin_config .SaveToBinary(stream);
            ((tMIVOMEX_UINT32) uart_baud_rate).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) uart_hw_fc).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) uart_idle_byte_wakeup_delay).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) uart_max_preamble).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) i2c_master_addr).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) i2c_slave_addr).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) i2c_rate).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) i2c_mode).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) i2c_max_msg_length).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) pwr_ctrl_on_off).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) tcxo_control).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) sniffer_disable).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) voltage_control).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) power_control).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) msg_wait_control).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) trec_control).SaveToBinary(stream);
            ((tMIVOMEX_UINT8) reserved_byte2).SaveToBinary(stream);
            ((tMIVOMEX_UINT16) pin_SWfunctions).SaveToBinary(stream);
        }
    }
}
