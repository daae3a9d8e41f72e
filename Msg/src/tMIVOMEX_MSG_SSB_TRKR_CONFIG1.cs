/*
 * Holds one tracker configuration record as 32 typed child fields and converts it between four
 * forms: an 88-byte native memory block at fixed offsets, a flat list of strings, a binary stream,
 * and a list of child items. Each conversion method walks the same fields in the same declaration
 * order and hands the encoding of each value to that child's method of the same name. The string
 * and binary loaders stop at the first child that reports failure and return false, without
 * undoing fields already loaded. A save followed by a load puts each value back into the field it
 * came from only because every method keeps this one field order.
 */
namespace Msg
{
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;        

    /// <summary>
    /// A BaseDataItem whose children are the fields below. Every conversion and comparison method
    /// the class overrides simply visits those children, so adding a field means adding it to each
    /// method at the same position and, for the native form, giving it an offset.
    /// </summary>
    [DataItem("Tracker Configuration Version 5.0", "")]
    public class tMIVOMEX_MSG_SSB_TRKR_CONFIG1 : BaseDataItem
    {
    
	    /// <summary>
	    /// Native offset 0. ref_clk_warmup_delay starts at 4, so this field has bytes 0 through 3
	    /// of the block to itself.
	    /// </summary>
	    [DataItem("Reference Clock Frequency", "The unit is in Hz")]
	    public tMIVOMEX_UINT32 ref_clk_frequency = new tMIVOMEX_UINT32(); 

	    /// <summary>
	    /// Native offset 4, with the next field at 8. Whatever part of that span this child does
	    /// not cover is neither read by FromNative nor written by ToNative.
	    /// </summary>
	    [DataItem("Reference Clock Warmup Delay", "The unit is in RTC cycles.")]
	    public tMIVOMEX_UINT16 ref_clk_warmup_delay = new tMIVOMEX_UINT16(); 

	    /// <summary>
	    /// Native offset 8; ref_clk_offset follows at 12.
	    /// </summary>
	    [DataItem("Reference Clock Uncertainty", "The unit is in ppb")]
	    public tMIVOMEX_UINT32 ref_clk_uncertainty = new tMIVOMEX_UINT32(); 

	    /// <summary>
	    /// Native offset 12, the only signed field in the record. ext_lna_enable follows at 16.
	    /// </summary>
	    [DataItem("Reference Clock Offset", "The unit is in Hz")]
	    public tMIVOMEX_INT32 ref_clk_offset = new tMIVOMEX_INT32(); 

	    /// <summary>
	    /// Native offset 16. The class copies the whole value and isolates no bit, so any meaning
	    /// given to single bits is left to whoever reads the field.
	    /// </summary>
	    [DataItem("External LNA Enable", "Bit 0:    0=Internal, 1=External")]
	    public tMIVOMEX_UINT8 ext_lna_enable = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 17. Nothing in this class reads this flag: io_pin_config is converted,
	    /// saved, loaded and compared whether this value is 0 or 1.
	    /// </summary>
	    [DataItem("IO Pin Config Enable", "0= ignore IoPinConfig field, 1=apply IoPinConfig field")]
	    public tMIVOMEX_UINT8 io_pin_config_enable = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Fixed array of 14 entries at native offset 18. uart_baud_rate starts at 48, which leaves
	    /// 30 bytes between the two offsets for this array. Changing the 14 means recalculating
	    /// every later offset in FromNative and ToNative and the total in GetNativeSize.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO0", "")]
	    public ArrayType<tMIVOMEX_UINT16> io_pin_config = new ArrayType<tMIVOMEX_UINT16>(14);
	
	    /// <summary>
	    /// Native offset 48, the first field after the array.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO1", "UART baud")]
	    public tMIVOMEX_UINT32 uart_baud_rate = new tMIVOMEX_UINT32(); 

	    /// <summary>
	    /// Native offset 52; this field and the next two take one offset each, at 52, 53 and 54.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO2", "0= HW flow control OFF, 1= ON")]
	    public tMIVOMEX_UINT8 uart_hw_fc = new tMIVOMEX_UINT8(); 

	    [DataItem("IO Pin Config GPIO3", "Number of bytes worth of delay between preamble transmissions")]
	    public tMIVOMEX_UINT8 uart_idle_byte_wakeup_delay = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 54. The next field starts at 56, so offset 55 belongs to no field.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO4", "The unit is in number of message transmissions")]
	    public tMIVOMEX_UINT8 uart_max_preamble = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 56; i2c_slave_addr follows at 58.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO5", "I2C Master (host) address")]
	    public tMIVOMEX_UINT16 i2c_master_addr = new tMIVOMEX_UINT16(); 

	    [DataItem("IO Pin Config GPIO6", "I2C Slave (Tracker) address")]
	    public tMIVOMEX_UINT16 i2c_slave_addr = new tMIVOMEX_UINT16(); 

	    /// <summary>
	    /// Native offset 60. The value is stored as given; this class does not check it against the
	    /// four codes in the description.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO7", "0=100 kbps,1=400 kbps, 2=1000 kbps, 3= 3400 kbps" )]
	    public tMIVOMEX_UINT8 i2c_rate = new tMIVOMEX_UINT8(); 

	    [DataItem("IO Pin Config GPIO8", "0=Slave, 1=Multi-master")]
	    public tMIVOMEX_UINT8 i2c_mode = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 62; pwr_ctrl_on_off follows at 64.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO9", "Maximum message length of I2C Msg")]
	    public tMIVOMEX_UINT16 i2c_max_msg_length = new tMIVOMEX_UINT16(); 

	    /// <summary>
	    /// Native offset 64. This field and the next three sit at consecutive offsets 64 through
	    /// 67.
	    /// </summary>
	    [DataItem("IO Pin Config GPIO10", "Power Control On Off Control Byte")]
	    public tMIVOMEX_UINT8 pwr_ctrl_on_off = new tMIVOMEX_UINT8(); 

	    [DataItem("IO Pin Config GPIO11", "TCXO output control:")]
	    public tMIVOMEX_UINT8 tcxo_control = new tMIVOMEX_UINT8(); 

	    [DataItem("IO Pin Config GPIO12", "Sniffer disable, 0=all sniffers enabled, 1=all sniffers disabled")]
	    public tMIVOMEX_UINT8 sniffer_disable = new tMIVOMEX_UINT8(); 

	    [DataItem("IO Pin Config GPIO13", "Battery Voltage Monitoring (3 bits)")]
	    public tMIVOMEX_UINT8 voltage_control = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 68. msg_wait_control starts at 70, so offset 69 is skipped.
	    /// </summary>
	    [DataItem("UART Max Premable", "ULP Enable (for Hibernate or Standby), 0 = disable, 1 = enable")]
	    public tMIVOMEX_UINT8 power_control = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offset 70. The description puts the delay in the low 15 bits, but this class
	    /// masks nothing and converts the whole value unchanged.
	    /// </summary>
	    [DataItem("UART Idle Byte Wakeup Delay", "Delay in 0.1 ms units (15 LS bits), minimum is 0, next valid value")]
	    public tMIVOMEX_UINT16 msg_wait_control = new tMIVOMEX_UINT16(); 

	    /// <summary>
	    /// Native offset 72; reserved_byte2 follows at 73.
	    /// </summary>
	    [DataItem("UART Baud", "Temperature recorder sensor configuration")]
	    public tMIVOMEX_UINT8 trec_control = new tMIVOMEX_UINT8(); 

	    [DataItem("UART HW Flow Control", "Reserved byte - 0")]
	    public tMIVOMEX_UINT8 reserved_byte2 = new tMIVOMEX_UINT8(); 
		
	    /// <summary>
	    /// Native offset 74; lna_gpio follows at 76.
	    /// </summary>
	    [DataItem("I2C Master Address", "Pin assigned to function: 0 = un-assigned, 1=GPIO0, 2=GPIO1, etc")]
	    public tMIVOMEX_UINT16 pin_SWfunctions = new tMIVOMEX_UINT16(); 
		
	    /// <summary>
	    /// Native offset 76. The value is not checked against the pins named in the description.
	    /// </summary>
	    [DataItem("GPIO to use for auto-detection", "GPIO pin: 5, 8, or 0 (none)")]
	    public tMIVOMEX_UINT8 lna_gpio = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// The reserved fields at offsets 77, 78 and 79 are loaded, saved and compared like any
	    /// other field. A nonzero value read in therefore survives a round trip and makes Equals
	    /// fail against an instance that holds zero there.
	    /// </summary>
	    [DataItem("unused", "Reserved byte - 0")]
	    public tMIVOMEX_UINT8 reserved_byte_a = new tMIVOMEX_UINT8(); 

	    [DataItem("unused", "Reserved byte - 0")]
	    public tMIVOMEX_UINT8 reserved_byte_b = new tMIVOMEX_UINT8(); 

	    [DataItem("unused", "Reserved byte - 0")]
	    public tMIVOMEX_UINT8 reserved_byte_c = new tMIVOMEX_UINT8(); 

	    /// <summary>
	    /// Native offsets 80 and 82 for the two reserved halfwords.
	    /// </summary>
	    [DataItem("unused", "Reserved halfword - 0")]
	    public tMIVOMEX_UINT16 reserved_halfword_a = new tMIVOMEX_UINT16(); 

	    [DataItem("unused", "Reserved halfword - 0")]
	    public tMIVOMEX_UINT16 reserved_halfword_b = new tMIVOMEX_UINT16(); 

	    /// <summary>
	    /// Native offset 84, the last field. The next boundary is 88, which is the total returned
	    /// by GetNativeSize.
	    /// </summary>
	    [DataItem("unused", "Reserved word - 0")]
	    public tMIVOMEX_UINT32 reserved_word_a = new tMIVOMEX_UINT32(); 
		
        /// <summary>
        /// Copies values out of a native block by handing each child the base pointer plus that
        /// field's fixed offset. This method checks no bounds, so native must point to at least
        /// GetNativeSize() readable bytes. fullNativeSize goes unchanged to every child, so each
        /// child receives the size of the whole block rather than its own width.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            // Offset 0 needs no arithmetic; the base pointer is wrapped again as it is.
            this.ref_clk_frequency.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            // Each later line casts to byte* before adding, so the offsets count bytes and not
            // elements of a larger type.
            this.ref_clk_warmup_delay.FromNative(new IntPtr(((byte*)native.ToPointer()) + 4), fullNativeSize);
            this.ref_clk_uncertainty.FromNative(new IntPtr(((byte*)native.ToPointer()) + 8), fullNativeSize);
            this.ref_clk_offset.FromNative(new IntPtr(((byte*)native.ToPointer()) + 12), fullNativeSize);
            this.ext_lna_enable.FromNative(new IntPtr(((byte*)native.ToPointer()) + 16), fullNativeSize);
            this.io_pin_config_enable.FromNative(new IntPtr(((byte*)native.ToPointer()) + 17), fullNativeSize);
            // The array starts reading at 18. The next read starts at the fixed offset 48, not at
            // wherever the array's own reading ends.
            this.io_pin_config.FromNative(new IntPtr(((byte*)native.ToPointer()) + 18), fullNativeSize);
            this.uart_baud_rate.FromNative(new IntPtr(((byte*)native.ToPointer()) + 48), fullNativeSize);
            this.uart_hw_fc.FromNative(new IntPtr(((byte*)native.ToPointer()) + 52), fullNativeSize);
            this.uart_idle_byte_wakeup_delay.FromNative(new IntPtr(((byte*)native.ToPointer()) + 53), fullNativeSize);
            this.uart_max_preamble.FromNative(new IntPtr(((byte*)native.ToPointer()) + 54), fullNativeSize);
            this.i2c_master_addr.FromNative(new IntPtr(((byte*)native.ToPointer()) + 56), fullNativeSize);
            this.i2c_slave_addr.FromNative(new IntPtr(((byte*)native.ToPointer()) + 58), fullNativeSize);
            this.i2c_rate.FromNative(new IntPtr(((byte*)native.ToPointer()) + 60), fullNativeSize);
            this.i2c_mode.FromNative(new IntPtr(((byte*)native.ToPointer()) + 61), fullNativeSize);
            this.i2c_max_msg_length.FromNative(new IntPtr(((byte*)native.ToPointer()) + 62), fullNativeSize);
            this.pwr_ctrl_on_off.FromNative(new IntPtr(((byte*)native.ToPointer()) + 64), fullNativeSize);
            this.tcxo_control.FromNative(new IntPtr(((byte*)native.ToPointer()) + 65), fullNativeSize);
            this.sniffer_disable.FromNative(new IntPtr(((byte*)native.ToPointer()) + 66), fullNativeSize);
            this.voltage_control.FromNative(new IntPtr(((byte*)native.ToPointer()) + 67), fullNativeSize);
            this.power_control.FromNative(new IntPtr(((byte*)native.ToPointer()) + 68), fullNativeSize);
            // Offset 69 is passed over: power_control was read from 68 and msg_wait_control starts
            // at 70.
            this.msg_wait_control.FromNative(new IntPtr(((byte*)native.ToPointer()) + 70), fullNativeSize);
            this.trec_control.FromNative(new IntPtr(((byte*)native.ToPointer()) + 72), fullNativeSize);
            this.reserved_byte2.FromNative(new IntPtr(((byte*)native.ToPointer()) + 73), fullNativeSize);
            this.pin_SWfunctions.FromNative(new IntPtr(((byte*)native.ToPointer()) + 74), fullNativeSize);
            this.lna_gpio.FromNative(new IntPtr(((byte*)native.ToPointer()) + 76), fullNativeSize);
            this.reserved_byte_a.FromNative(new IntPtr(((byte*)native.ToPointer()) + 77), fullNativeSize);
            this.reserved_byte_b.FromNative(new IntPtr(((byte*)native.ToPointer()) + 78), fullNativeSize);
            this.reserved_byte_c.FromNative(new IntPtr(((byte*)native.ToPointer()) + 79), fullNativeSize);
            this.reserved_halfword_a.FromNative(new IntPtr(((byte*)native.ToPointer()) + 80), fullNativeSize);
            this.reserved_halfword_b.FromNative(new IntPtr(((byte*)native.ToPointer()) + 82), fullNativeSize);
            // The last read begins at 84; with the 88 from GetNativeSize, this leaves the final
            // span of the block to this field.
            this.reserved_word_a.FromNative(new IntPtr(((byte*)native.ToPointer()) + 84), fullNativeSize);
        }
        
        /// <summary>
        /// Writes each child into the block at the same offsets FromNative reads, so FromNative on
        /// the result restores these values. The caller must supply at least GetNativeSize()
        /// writable bytes. Bytes that no child covers, such as offsets 55 and 69, keep whatever the
        /// buffer held before this call.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            // Offset 0 again uses the base pointer unchanged, the same as in FromNative.
            this.ref_clk_frequency.ToNative(new IntPtr(native.ToPointer()));
            this.ref_clk_warmup_delay.ToNative(new IntPtr(((byte*)native.ToPointer()) + 4));
            this.ref_clk_uncertainty.ToNative(new IntPtr(((byte*)native.ToPointer()) + 8));
            this.ref_clk_offset.ToNative(new IntPtr(((byte*)native.ToPointer()) + 12));
            this.ext_lna_enable.ToNative(new IntPtr(((byte*)native.ToPointer()) + 16));
            this.io_pin_config_enable.ToNative(new IntPtr(((byte*)native.ToPointer()) + 17));
            // The array is written from 18 onward, and uart_baud_rate is then written at 48. If
            // the array were longer than the 30 bytes between those offsets, the two writes would
            // overlap.
            this.io_pin_config.ToNative(new IntPtr(((byte*)native.ToPointer()) + 18));
            this.uart_baud_rate.ToNative(new IntPtr(((byte*)native.ToPointer()) + 48));
            this.uart_hw_fc.ToNative(new IntPtr(((byte*)native.ToPointer()) + 52));
            this.uart_idle_byte_wakeup_delay.ToNative(new IntPtr(((byte*)native.ToPointer()) + 53));
            this.uart_max_preamble.ToNative(new IntPtr(((byte*)native.ToPointer()) + 54));
            this.i2c_master_addr.ToNative(new IntPtr(((byte*)native.ToPointer()) + 56));
            this.i2c_slave_addr.ToNative(new IntPtr(((byte*)native.ToPointer()) + 58));
            this.i2c_rate.ToNative(new IntPtr(((byte*)native.ToPointer()) + 60));
            this.i2c_mode.ToNative(new IntPtr(((byte*)native.ToPointer()) + 61));
            this.i2c_max_msg_length.ToNative(new IntPtr(((byte*)native.ToPointer()) + 62));
            this.pwr_ctrl_on_off.ToNative(new IntPtr(((byte*)native.ToPointer()) + 64));
            this.tcxo_control.ToNative(new IntPtr(((byte*)native.ToPointer()) + 65));
            this.sniffer_disable.ToNative(new IntPtr(((byte*)native.ToPointer()) + 66));
            this.voltage_control.ToNative(new IntPtr(((byte*)native.ToPointer()) + 67));
            this.power_control.ToNative(new IntPtr(((byte*)native.ToPointer()) + 68));
            this.msg_wait_control.ToNative(new IntPtr(((byte*)native.ToPointer()) + 70));
            this.trec_control.ToNative(new IntPtr(((byte*)native.ToPointer()) + 72));
            this.reserved_byte2.ToNative(new IntPtr(((byte*)native.ToPointer()) + 73));
            this.pin_SWfunctions.ToNative(new IntPtr(((byte*)native.ToPointer()) + 74));
            this.lna_gpio.ToNative(new IntPtr(((byte*)native.ToPointer()) + 76));
            this.reserved_byte_a.ToNative(new IntPtr(((byte*)native.ToPointer()) + 77));
            this.reserved_byte_b.ToNative(new IntPtr(((byte*)native.ToPointer()) + 78));
            this.reserved_byte_c.ToNative(new IntPtr(((byte*)native.ToPointer()) + 79));
            this.reserved_halfword_a.ToNative(new IntPtr(((byte*)native.ToPointer()) + 80));
            this.reserved_halfword_b.ToNative(new IntPtr(((byte*)native.ToPointer()) + 82));
            // Final write at 84. The order of the writes does not matter for fields that do not
            // overlap, but it mirrors FromNative so the two lists can be checked against each
            // other line by line.
            this.reserved_word_a.ToNative(new IntPtr(((byte*)native.ToPointer()) + 84));
        }
        
        /// <summary>
        /// Total size of the native block: the last field starts at 84 and the record ends at 88.
        /// This number must stay in step with the offsets in FromNative and ToNative, and it is the
        /// minimum buffer size those two methods need.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 88;
        }

        /// <summary>
        /// Reads the children from strings starting at position index, one after another. index is
        /// passed by reference through every child, so the position where one child leaves it is
        /// where the next starts. At the first child that fails, the method returns false without
        /// resetting index. Example: if ref_clk_uncertainty fails, ref_clk_frequency and
        /// ref_clk_warmup_delay already hold their new values, while ref_clk_offset through
        /// reserved_word_a keep their old ones.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
        {
            if (!this.ref_clk_frequency.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.ref_clk_warmup_delay.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.ref_clk_uncertainty.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.ref_clk_offset.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.ext_lna_enable.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.io_pin_config_enable.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            // The array loads all its entries in this one call, so index moves past however many
            // strings the array uses before uart_baud_rate begins.
            if (!this.io_pin_config.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.uart_baud_rate.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.uart_hw_fc.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.uart_idle_byte_wakeup_delay.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.uart_max_preamble.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.i2c_master_addr.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.i2c_slave_addr.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.i2c_rate.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.i2c_mode.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.i2c_max_msg_length.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.pwr_ctrl_on_off.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.tcxo_control.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.sniffer_disable.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.voltage_control.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.power_control.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.msg_wait_control.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.trec_control.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_byte2.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.pin_SWfunctions.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.lna_gpio.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_byte_a.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_byte_b.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_byte_c.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_halfword_a.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            if (!this.reserved_halfword_b.LoadFromStringList(strings, ref index))
            {
                return false;
            }
            // The last child's result is returned directly. Every earlier child had to succeed to
            // get here, so true means all 32 loaded.
            return this.reserved_word_a.LoadFromStringList(strings, ref index);
        }

        /// <summary>
        /// Has each child add its strings in the same order LoadFromStringList reads them. This
        /// method clears nothing first, so to read the output back, index must start at the
        /// position where the first of these strings went.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.ref_clk_frequency.SaveToStringList(strings);
            this.ref_clk_warmup_delay.SaveToStringList(strings);
            this.ref_clk_uncertainty.SaveToStringList(strings);
            this.ref_clk_offset.SaveToStringList(strings);
            this.ext_lna_enable.SaveToStringList(strings);
            this.io_pin_config_enable.SaveToStringList(strings);
            this.io_pin_config.SaveToStringList(strings);
            this.uart_baud_rate.SaveToStringList(strings);
            this.uart_hw_fc.SaveToStringList(strings);
            this.uart_idle_byte_wakeup_delay.SaveToStringList(strings);
            this.uart_max_preamble.SaveToStringList(strings);
            this.i2c_master_addr.SaveToStringList(strings);
            this.i2c_slave_addr.SaveToStringList(strings);
            this.i2c_rate.SaveToStringList(strings);
            this.i2c_mode.SaveToStringList(strings);
            this.i2c_max_msg_length.SaveToStringList(strings);
            this.pwr_ctrl_on_off.SaveToStringList(strings);
            this.tcxo_control.SaveToStringList(strings);
            this.sniffer_disable.SaveToStringList(strings);
            this.voltage_control.SaveToStringList(strings);
            this.power_control.SaveToStringList(strings);
            this.msg_wait_control.SaveToStringList(strings);
            this.trec_control.SaveToStringList(strings);
            this.reserved_byte2.SaveToStringList(strings);
            this.pin_SWfunctions.SaveToStringList(strings);
            this.lna_gpio.SaveToStringList(strings);
            this.reserved_byte_a.SaveToStringList(strings);
            this.reserved_byte_b.SaveToStringList(strings);
            this.reserved_byte_c.SaveToStringList(strings);
            this.reserved_halfword_a.SaveToStringList(strings);
            this.reserved_halfword_b.SaveToStringList(strings);
            this.reserved_word_a.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares the two objects field by field with each child's own Equals, in declaration
        /// order, and returns false at the first mismatch. Reserved fields count too, so two
        /// records that differ only in a reserved byte are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for a null argument and for an object of an unrelated type,
            // so the single check below rejects both; an instance of a derived type passes the
            // cast.
            tMIVOMEX_MSG_SSB_TRKR_CONFIG1 o = obj as tMIVOMEX_MSG_SSB_TRKR_CONFIG1;
            
            if (o == null)
            {
                return false;
            }

            if (!this.ref_clk_frequency.Equals(o.ref_clk_frequency))
            {
                return false;
            }

            if (!this.ref_clk_warmup_delay.Equals(o.ref_clk_warmup_delay))
            {
                return false;
            }

            if (!this.ref_clk_uncertainty.Equals(o.ref_clk_uncertainty))
            {
                return false;
            }

            if (!this.ref_clk_offset.Equals(o.ref_clk_offset))
            {
                return false;
            }

            if (!this.ext_lna_enable.Equals(o.ext_lna_enable))
            {
                return false;
            }

            if (!this.io_pin_config_enable.Equals(o.io_pin_config_enable))
            {
                return false;
            }

            // The 14-entry array is compared by ArrayType's own Equals, so what counts as a match
            // for the array is decided in that class.
            if (!this.io_pin_config.Equals(o.io_pin_config))
            {
                return false;
            }

            if (!this.uart_baud_rate.Equals(o.uart_baud_rate))
            {
                return false;
            }

            if (!this.uart_hw_fc.Equals(o.uart_hw_fc))
            {
                return false;
            }

            if (!this.uart_idle_byte_wakeup_delay.Equals(o.uart_idle_byte_wakeup_delay))
            {
                return false;
            }

            if (!this.uart_max_preamble.Equals(o.uart_max_preamble))
            {
                return false;
            }

            if (!this.i2c_master_addr.Equals(o.i2c_master_addr))
            {
                return false;
            }

            if (!this.i2c_slave_addr.Equals(o.i2c_slave_addr))
            {
                return false;
            }

            if (!this.i2c_rate.Equals(o.i2c_rate))
            {
                return false;
            }

            if (!this.i2c_mode.Equals(o.i2c_mode))
            {
                return false;
            }

            if (!this.i2c_max_msg_length.Equals(o.i2c_max_msg_length))
            {
                return false;
            }

            if (!this.pwr_ctrl_on_off.Equals(o.pwr_ctrl_on_off))
            {
                return false;
            }

            if (!this.tcxo_control.Equals(o.tcxo_control))
            {
                return false;
            }

            if (!this.sniffer_disable.Equals(o.sniffer_disable))
            {
                return false;
            }

            if (!this.voltage_control.Equals(o.voltage_control))
            {
                return false;
            }

            if (!this.power_control.Equals(o.power_control))
            {
                return false;
            }

            if (!this.msg_wait_control.Equals(o.msg_wait_control))
            {
                return false;
            }

            if (!this.trec_control.Equals(o.trec_control))
            {
                return false;
            }

            if (!this.reserved_byte2.Equals(o.reserved_byte2))
            {
                return false;
            }

            if (!this.pin_SWfunctions.Equals(o.pin_SWfunctions))
            {
                return false;
            }

            if (!this.lna_gpio.Equals(o.lna_gpio))
            {
                return false;
            }

            if (!this.reserved_byte_a.Equals(o.reserved_byte_a))
            {
                return false;
            }

            if (!this.reserved_byte_b.Equals(o.reserved_byte_b))
            {
                return false;
            }

            if (!this.reserved_byte_c.Equals(o.reserved_byte_c))
            {
                return false;
            }

            if (!this.reserved_halfword_a.Equals(o.reserved_halfword_a))
            {
                return false;
            }

            if (!this.reserved_halfword_b.Equals(o.reserved_halfword_b))
            {
                return false;
            }

            // Reaching this line means the first 31 fields matched, so the result depends on this
            // last field alone.
            return this.reserved_word_a.Equals(o.reserved_word_a);
        }
    
        /// <summary>
        /// Builds a new list on each call holding the 32 fields in declaration order, the same
        /// order the conversion methods use. Adding or removing entries in the returned list does
        /// not change which fields this object has.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            IList<BaseDataItem> result = new List<BaseDataItem>();
            result.Add(this.ref_clk_frequency);
            result.Add(this.ref_clk_warmup_delay);
            result.Add(this.ref_clk_uncertainty);
            result.Add(this.ref_clk_offset);
            result.Add(this.ext_lna_enable);
            result.Add(this.io_pin_config_enable);
            result.Add(this.io_pin_config);
            result.Add(this.uart_baud_rate);
            result.Add(this.uart_hw_fc);
            result.Add(this.uart_idle_byte_wakeup_delay);
            result.Add(this.uart_max_preamble);
            result.Add(this.i2c_master_addr);
            result.Add(this.i2c_slave_addr);
            result.Add(this.i2c_rate);
            result.Add(this.i2c_mode);
            result.Add(this.i2c_max_msg_length);
            result.Add(this.pwr_ctrl_on_off);
            result.Add(this.tcxo_control);
            result.Add(this.sniffer_disable);
            result.Add(this.voltage_control);
            result.Add(this.power_control);
            result.Add(this.msg_wait_control);
            result.Add(this.trec_control);
            result.Add(this.reserved_byte2);
            result.Add(this.pin_SWfunctions);
            result.Add(this.lna_gpio);
            result.Add(this.reserved_byte_a);
            result.Add(this.reserved_byte_b);
            result.Add(this.reserved_byte_c);
            result.Add(this.reserved_halfword_a);
            result.Add(this.reserved_halfword_b);
            result.Add(this.reserved_word_a);
            return result;
        }

        /// <summary>
        /// Reads the children from the stream in declaration order, each one starting where the
        /// previous one stopped. At the first failure the method returns false: earlier fields stay
        /// updated, later ones keep their old values, and the stream is left wherever the failing
        /// child left it. This method reads nothing of its own, so the binary form is just the
        /// children's encodings placed one after another, with no connection to the native offsets.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.ref_clk_frequency.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.ref_clk_warmup_delay.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.ref_clk_uncertainty.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.ref_clk_offset.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.ext_lna_enable.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.io_pin_config_enable.LoadFromBinary(stream))
            {
                return false;
            }
            // The array reads all its entries from the stream in this one call, just as it does
            // for the string form.
            if (!this.io_pin_config.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.uart_baud_rate.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.uart_hw_fc.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.uart_idle_byte_wakeup_delay.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.uart_max_preamble.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.i2c_master_addr.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.i2c_slave_addr.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.i2c_rate.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.i2c_mode.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.i2c_max_msg_length.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.pwr_ctrl_on_off.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.tcxo_control.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.sniffer_disable.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.voltage_control.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.power_control.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.msg_wait_control.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.trec_control.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_byte2.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.pin_SWfunctions.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.lna_gpio.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_byte_a.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_byte_b.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_byte_c.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_halfword_a.LoadFromBinary(stream))
            {
                return false;
            }
            if (!this.reserved_halfword_b.LoadFromBinary(stream))
            {
                return false;
            }
            // As in LoadFromStringList, the last child's result becomes the method's result.
            return this.reserved_word_a.LoadFromBinary(stream);
        }

        /// <summary>
        /// Writes the children in the order LoadFromBinary reads them. This method adds no padding
        /// or separators, so the gaps in the native layout, such as offsets 55 and 69, appear in
        /// the stream only if a child writes them itself.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.ref_clk_frequency.SaveToBinary(stream);
            this.ref_clk_warmup_delay.SaveToBinary(stream);
            this.ref_clk_uncertainty.SaveToBinary(stream);
            this.ref_clk_offset.SaveToBinary(stream);
            this.ext_lna_enable.SaveToBinary(stream);
            this.io_pin_config_enable.SaveToBinary(stream);
            this.io_pin_config.SaveToBinary(stream);
            this.uart_baud_rate.SaveToBinary(stream);
            this.uart_hw_fc.SaveToBinary(stream);
            this.uart_idle_byte_wakeup_delay.SaveToBinary(stream);
            this.uart_max_preamble.SaveToBinary(stream);
            this.i2c_master_addr.SaveToBinary(stream);
            this.i2c_slave_addr.SaveToBinary(stream);
            this.i2c_rate.SaveToBinary(stream);
            this.i2c_mode.SaveToBinary(stream);
            this.i2c_max_msg_length.SaveToBinary(stream);
            this.pwr_ctrl_on_off.SaveToBinary(stream);
            this.tcxo_control.SaveToBinary(stream);
            this.sniffer_disable.SaveToBinary(stream);
            this.voltage_control.SaveToBinary(stream);
            this.power_control.SaveToBinary(stream);
            this.msg_wait_control.SaveToBinary(stream);
            this.trec_control.SaveToBinary(stream);
            this.reserved_byte2.SaveToBinary(stream);
            this.pin_SWfunctions.SaveToBinary(stream);
            this.lna_gpio.SaveToBinary(stream);
            this.reserved_byte_a.SaveToBinary(stream);
            this.reserved_byte_b.SaveToBinary(stream);
            this.reserved_byte_c.SaveToBinary(stream);
            this.reserved_halfword_a.SaveToBinary(stream);
            this.reserved_halfword_b.SaveToBinary(stream);
            // The last write matches the last read in LoadFromBinary. A field added at the end of
            // the class has to be added at the end of both methods.
            this.reserved_word_a.SaveToBinary(stream);
        }
    }
}
