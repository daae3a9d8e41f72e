/*
 * Holds one navigation parameter message as 35 typed field objects and converts it between several
 * forms. The forms are a native buffer with fixed byte offsets, a flat list of strings, a
 * sequential binary stream, and a plain list of the field objects. Every method visits the fields
 * in the same declared order. The string and binary loaders depend on that order matching their
 * savers, because those forms carry no offsets or names. FromNative and ToNative instead place
 * each field at a hard-coded byte offset, so the offsets in both methods and the value from
 * GetNativeSize must change together when a field is added, removed or resized.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Msg;

namespace Msg
{
    /// <summary>
    /// Message: Navigation Parameters (Response to Poll)
    /// </summary>
    [DataItem("Navigation Parameters (Response to Poll)","")]
    public class tMIVOMEX_MSG_SSB_RECEIVER_PARAMS : BaseDataItem
    {
		/// <summary>
		/// SID
		/// </summary>
		[DataItem("SID","Navigation Message Identification. NavLIB reserves SSB Message Class ID 49, Input Message ID 128 (0x80), 1 (0x81), 129 (0x81), 2 (0x82), 130 (0x82), 3 (0x83), and 133 (0x85) to use internally. All of the NavLIB reserved message IDs are enumerated in the MivoMexNavLib.h header file. MivoMexNavLib does not route any Navigation Parameters starting with 49, 128, 1, 129, 2, 130, 3, 133 between the Application and GPS Driver.")]
		public tMIVOMEX_UINT8 reserved_1a = new tMIVOMEX_UINT8();
		/// <summary>
		/// Reserved1
		/// </summary>
		[DataItem("Reserved1","Reserved. Must be 0")]
		public tMIVOMEX_UINT16 reserved_1b = new tMIVOMEX_UINT16();
		/// <summary>
		/// Position Calc Mode
		/// </summary>
		[DataItem("Position Calc Mode","0x00 = Auto\n0x01 = Enforce 3SV Mode\n0x02 = Enforce 2SV 2D altitude\n0x03 = Enforce 1SV position fix\n0x04 = Enforce 2SV clock drift")]
		public tMIVOMEX_UINT8 pos_mode_enable = new tMIVOMEX_UINT8();
		/// <summary>
		/// Altitude Hold Mode
		/// </summary>
		[DataItem("Altitude Hold Mode","0x00 = Auto\n0x01 = Force\n0x02 = Disable")]
		public tMIVOMEX_UINT8 alt_mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// Altitude Hold Source
		/// </summary>
		[DataItem("Altitude Hold Source","0x00 = Auto\n0x01 = Last Known\n0x02 = User Input\n0x03 = Press\n0x05 = GPS")]
		public tMIVOMEX_UINT8 alt_src = new tMIVOMEX_UINT8();
		/// <summary>
		/// Altitude Source Input
		/// </summary>
		[DataItem("Altitude Source Input","")]
		public tMIVOMEX_INT16 alt_input = new tMIVOMEX_INT16();
		/// <summary>
		/// Degraded Mode
		/// </summary>
		[DataItem("Degraded Mode","0x00 = Disable\n0x01 = Enable Time\n0x02 = Enable Direction\n0x03 = Enable All")]
		public tMIVOMEX_UINT8 degraded_mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// Degraded Timeout
		/// </summary>
		[DataItem("Degraded Timeout","")]
		public tMIVOMEX_UINT8 degraded_timeout = new tMIVOMEX_UINT8();
		/// <summary>
		/// DR Timeout
		/// </summary>
		[DataItem("DR Timeout","")]
		public tMIVOMEX_UINT8 dr_timeout = new tMIVOMEX_UINT8();
		/// <summary>
		/// Track Smooth Mode
		/// </summary>
		[DataItem("Track Smooth Mode","0x00 = Disable\n0x01 = Enable")]
		public tMIVOMEX_UINT8 trk_smooth = new tMIVOMEX_UINT8();
		/// <summary>
		/// Static Navigation
		/// </summary>
		[DataItem("Static Navigation","0x00 = Disable\n0x01 = Enable\n0xFF = Reset")]
		public tMIVOMEX_UINT8 static_nav_mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// 3SV Least Squares
		/// </summary>
		[DataItem("3SV Least Squares","0x00 = Disable\n0x01 = Enable")]
		public tMIVOMEX_UINT8 enable_3sv_lsq = new tMIVOMEX_UINT8();
		/// <summary>
		/// Reserved2
		/// </summary>
		[DataItem("Reserved2","Reserved. Must be 0")]
		public tMIVOMEX_UINT32 reserved_2 = new tMIVOMEX_UINT32();
		/// <summary>
		/// DOP Mask Mode
		/// </summary>
		[DataItem("DOP Mask Mode","0x00 = Auto")]
		public tMIVOMEX_UINT8 dop_mask_mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// Navigation Elevation Mask
		/// </summary>
		[DataItem("Navigation Elevation Mask","0x00 = Clear, -1 = Auto")]
		public tMIVOMEX_INT16 nav_elev_mask = new tMIVOMEX_INT16();
		/// <summary>
		/// Navigation Power Mask
		/// </summary>
		[DataItem("Navigation Power Mask","0x00 = Clear, 0xFF = Auto")]
		public tMIVOMEX_UINT8 nav_pwr_mask = new tMIVOMEX_UINT8();
		/// <summary>
		/// Reserved3
		/// </summary>
		[DataItem("Reserved3","Reserved. Must be 0")]
		public tMIVOMEX_UINT32 reserved_3 = new tMIVOMEX_UINT32();
		/// <summary>
		/// DGPS Source
		/// </summary>
		[DataItem("DGPS Source","0x00 = Auto\n0x01 = Off\n0x02 = SBAS\n0x03 = Beacon\n0x04 = Internal")]
		public tMIVOMEX_UINT8 dgps_src = new tMIVOMEX_UINT8();
		/// <summary>
		/// DGPS Mode
		/// </summary>
		[DataItem("DGPS Mode","0x00 = Auto\n0x01 = RTK Float\n0x02 = RTK Integer\n0x03 = Subscribed\n0x04 = SBAS\n0x05 = Beacon")]
		public tMIVOMEX_UINT8 dgps_mode = new tMIVOMEX_UINT8();
		/// <summary>
		/// DGPS Timeout
		/// </summary>
		[DataItem("DGPS Timeout","")]
		public tMIVOMEX_UINT8 dgps_timeout = new tMIVOMEX_UINT8();
		/// <summary>
		/// Reserved4
		/// </summary>
		[DataItem("Reserved4","Reserved. Must be 0")]
		public tMIVOMEX_UINT32 reserved_4 = new tMIVOMEX_UINT32();
		/// <summary>
		/// LP Push-to-Fix
		/// </summary>
		[DataItem("LP Push-to-Fix","0 = Disable, 1= Enable. This field is valid only for Low Power mode.")]
		public tMIVOMEX_UINT8 lp_push_to_fix = new tMIVOMEX_UINT8();
		/// <summary>
		/// LP On-time
		/// </summary>
		[DataItem("LP On-time","Maximum active time during any Low Power Duty Cycle to attempt to find ephemeris data for all visible satellites and to calculate a position solution. This field is valid only for Low Power mode.")]
		public tMIVOMEX_INT32 lp_on_time = new tMIVOMEX_INT32();
		/// <summary>
		/// LP Interval
		/// </summary>
		[DataItem("LP Interval","The time interval upon which the receiver operates. This field is valid only for Low Power mode.")]
		public tMIVOMEX_INT32 lp_interval = new tMIVOMEX_INT32();
		/// <summary>
		/// User Tasks Enabled
		/// </summary>
		[DataItem("User Tasks Enabled","If 1, the GPS receiver can perform additional user-selected operations during a Low Power cycle. This field is valid only for Low Power mode.")]
		public tMIVOMEX_UINT8 lp_user_tasks_enabled = new tMIVOMEX_UINT8();
		/// <summary>
		/// User Task Interval
		/// </summary>
		[DataItem("User Task Interval","Time interval of each user task when User Tasks Enabled is set to 1. This field is valid only for Low Power mode.")]
		public tMIVOMEX_INT32 lp_user_task_interval = new tMIVOMEX_INT32();
		/// <summary>
		/// LP Power Cycling Enabled
		/// </summary>
		[DataItem("LP Power Cycling Enabled","This flag is used only in LP mode. It is recommended to make this flag 1 for explicitly enabling power cycling. If it is 0, the receiver continues with acquisition an indefinite period until fix is acquired.")]
		public tMIVOMEX_UINT8 lp_pwr_cycling_enabled = new tMIVOMEX_UINT8();
		/// <summary>
		/// LP Max Acq. Search Time
		/// </summary>
		[DataItem("LP Max Acq. Search Time","Max Acquisition Search Time. If present acquisition doesn't happen within this searching time and if LP_PwrCyc_Control set, the receiver enters into sleep state")]
		public tMIVOMEX_UINT32 lp_max_acq_time = new tMIVOMEX_UINT32();
		/// <summary>
		/// LP Max Off Time
		/// </summary>
		[DataItem("LP Max Off Time","Maximum time the receiver should be in off state. After this time receiver again tries to reacquire the GPS signal")]
		public tMIVOMEX_UINT32 lp_max_off_time = new tMIVOMEX_UINT32();
		/// <summary>
		/// APM Enabled/Power Duty Cycle
		/// </summary>
		[DataItem("APM Enabled/Power Duty Cycle","1 = Enabled, 5% duty cycle\n2 = Enabled, 10% duty cycle\n3 = Enabled, 20% duty cycle\n4 = Enabled, 25% duty cycle\n5 = Enabled, 50% duty cycle")]
		public tMIVOMEX_UINT8 apm_enabled_power_duty_cycle = new tMIVOMEX_UINT8();
		/// <summary>
		/// Number of Fixes
		/// </summary>
		[DataItem("Number of Fixes","Sets the desired number of fixes that is needed to determine the quality of fixes and figure of merit as described in \"Detailed Description\" section 'Messages'")]
		public tMIVOMEX_UINT16 number_of_fixes = new tMIVOMEX_UINT16();
		/// <summary>
		/// Time Between Fixes
		/// </summary>
		[DataItem("Time Between Fixes","This is about the same as Power Duty Cycle")]
		public tMIVOMEX_UINT16 time_between_fixes = new tMIVOMEX_UINT16();
		/// <summary>
		/// Horizontal/Vertical Error Max
		/// </summary>
		[DataItem("Horizontal/Vertical Error Max","Sets the required horizontal and vertical accuracy in 1 meter increments. 0xFF maximum is supported")]
		public tMIVOMEX_UINT8 horz_vert_error_max = new tMIVOMEX_UINT8();
		/// <summary>
		/// Response Time Max
		/// </summary>
		[DataItem("Response Time Max","Time-Out parameter in seconds")]
		public tMIVOMEX_UINT8 response_time_max = new tMIVOMEX_UINT8();
		/// <summary>
		/// Time/Accu and Time/Duty Cycle Priority
		/// </summary>
		[DataItem("Time/Accu and Time/Duty Cycle Priority","This uses the response time to determine the number of samples required to get the filter results. A low priority requires lot of samples to get a good accuracy. A high response time will use less samples and vice-versa for a given accuracy")]
		public tMIVOMEX_UINT8 time_accu_time_duty_cycle_priority = new tMIVOMEX_UINT8();

        /// <summary>
        /// Each field is created by its own initializer before this body runs, so a new message has
        /// all 35 fields non-null, each holding whatever its type's constructor sets. The body adds
        /// nothing.
        /// </summary>
        public tMIVOMEX_MSG_SSB_RECEIVER_PARAMS()
        {
        }

        /// <summary>
        /// Reads each field from the native buffer at a fixed byte offset from native. Each field
        /// starts at a multiple of its own width, so the gap bytes between fields are not read. For
        /// example, after the 1-byte field at 0, the 2-byte field starts at 2, not 1. native must
        /// point to at least GetNativeSize() readable bytes, and no length is checked in this
        /// method. Every field receives the same fullNativeSize, the caller's whole-message size,
        /// not the field's own width.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
			 // Offset 0 is native itself. In the lines below, the pointer is cast to long, so each
			 // added offset counts in bytes.
			 reserved_1a.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); // reserved_1a SID
			 // Byte 1 is skipped, since this 2-byte field needs an even offset and so begins at 2.
			 reserved_1b.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 2)), fullNativeSize); // reserved_1b
			 // The three 1-byte fields at 4, 5 and 6 pack with no gaps between them.
			 pos_mode_enable.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 4)), fullNativeSize); // pos_mode_enable
			 alt_mode.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 5)), fullNativeSize); // alt_mode
			 alt_src.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 6)), fullNativeSize); // alt_src
			 // alt_input is 2 bytes wide. After alt_src at 6, byte 7 is left as padding and this
			 // field begins at 8, covering 8 and 9.
			 alt_input.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 8)), fullNativeSize); // alt_input
			 // From 10 through 15, six 1-byte fields follow in a row with no padding.
			 degraded_mode.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 10)), fullNativeSize); // degraded_mode
			 degraded_timeout.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 11)), fullNativeSize); // degraded_timeout
			 dr_timeout.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 12)), fullNativeSize); // dr_timeout
			 trk_smooth.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 13)), fullNativeSize); // trk_smooth
			 static_nav_mode.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 14)), fullNativeSize); // static_nav_mode
			 enable_3sv_lsq.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 15)), fullNativeSize); // enable_3sv_lsq
			 // reserved_2 is 4 bytes and begins at 16, the next multiple of 4 after enable_3sv_lsq
			 // at 15. It covers 16 to 19.
			 reserved_2.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 16)), fullNativeSize); // reserved_2
			 dop_mask_mode.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 20)), fullNativeSize); // dop_mask_mode
			 // dop_mask_mode sits at 20, so this 2-byte field moves up to 22, leaving byte 21
			 // unused.
			 nav_elev_mask.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 22)), fullNativeSize); // nav_elev_mask
			 nav_pwr_mask.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 24)), fullNativeSize); // nav_pwr_mask
			 // nav_pwr_mask at 24 is followed by three padding bytes, 25 to 27, so this 4-byte
			 // field starts at 28.
			 reserved_3.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 28)), fullNativeSize); // reserved_3
			 // The three 1-byte DGPS fields sit at 32, 33 and 34, right after reserved_3 ends at
			 // 31.
			 dgps_src.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 32)), fullNativeSize); // dgps_src
			 dgps_mode.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 33)), fullNativeSize); // dgps_mode
			 dgps_timeout.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 34)), fullNativeSize); // dgps_timeout
			 // dgps_timeout at 34 leaves byte 35 free, so the 4-byte reserved_4 begins at 36.
			 reserved_4.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 36)), fullNativeSize); // reserved_4
			 lp_push_to_fix.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 40)), fullNativeSize); // lp_push_to_fix
			 // This signed 4-byte field starts at 44, because lp_push_to_fix at 40 is followed by
			 // padding at 41 to 43.
			 lp_on_time.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 44)), fullNativeSize); // lp_on_time
			 lp_interval.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 48)), fullNativeSize); // lp_interval
			 lp_user_tasks_enabled.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 52)), fullNativeSize); // lp_user_tasks_enabled
			 // The same pattern as lp_on_time applies: the 1-byte flag at 52 is followed by
			 // padding up to 56.
			 lp_user_task_interval.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 56)), fullNativeSize); // lp_user_task_interval
			 lp_pwr_cycling_enabled.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 60)), fullNativeSize); // lp_pwr_cycling_enabled
			 // lp_pwr_cycling_enabled at 60 leaves 61 to 63 unused, so this unsigned 4-byte field
			 // starts at 64 and lp_max_off_time follows at 68.
			 lp_max_acq_time.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 64)), fullNativeSize); // lp_max_acq_time
			 lp_max_off_time.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 68)), fullNativeSize); // lp_max_off_time
			 apm_enabled_power_duty_cycle.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 72)), fullNativeSize); // apm_enabled_power_duty_cycle
			 // number_of_fixes is 2 bytes wide, so byte 73, after the 1-byte field at 72, is
			 // skipped. time_between_fixes then follows at 76.
			 number_of_fixes.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 74)), fullNativeSize); // number_of_fixes
			 time_between_fixes.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 76)), fullNativeSize); // time_between_fixes
			 // The two 1-byte fields at 78 and 79 fill the space after time_between_fixes ends at
			 // 77.
			 horz_vert_error_max.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 78)), fullNativeSize); // horz_vert_error_max
			 response_time_max.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 79)), fullNativeSize); // response_time_max
			 // The last field is one byte at 80. Bytes 81 to 83 are trailing padding, counted in
			 // the size that GetNativeSize returns but never read here.
			 time_accu_time_duty_cycle_priority.FromNative(new IntPtr((void *) (((long)native.ToPointer()) + 80)), fullNativeSize); // time_accu_time_duty_cycle_priority
        }

        /// <summary>
        /// Writes each field into the buffer at the same offsets FromNative reads. Calling ToNative
        /// and then FromNative on the same buffer therefore restores the values, as long as each
        /// field type round-trips on its own. No field is placed at the padding bytes 1, 7, 21, 25
        /// to 27, 35, 41 to 43, 53 to 55, 61 to 63, 73 and 81 to 83. native must point to a
        /// writable block of at least GetNativeSize() bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
			 // The SID byte goes first, at offset 0, matching where FromNative reads it.
			 reserved_1a.ToNative(new IntPtr(native.ToPointer())); // reserved_1a SID
			 reserved_1b.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 2))); // reserved_1b
			 pos_mode_enable.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 4))); // pos_mode_enable
			 alt_mode.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 5))); // alt_mode
			 alt_src.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 6))); // alt_src
			 // Keep each offset here identical to its counterpart in FromNative. Changing only one
			 // method would make a written message read back with fields shifted.
			 alt_input.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 8))); // alt_input
			 degraded_mode.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 10))); // degraded_mode
			 degraded_timeout.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 11))); // degraded_timeout
			 dr_timeout.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 12))); // dr_timeout
			 trk_smooth.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 13))); // trk_smooth
			 static_nav_mode.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 14))); // static_nav_mode
			 enable_3sv_lsq.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 15))); // enable_3sv_lsq
			 // The reserved fields are written from whatever value they currently hold, with
			 // nothing in this method forcing them to a particular value.
			 reserved_2.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 16))); // reserved_2
			 dop_mask_mode.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 20))); // dop_mask_mode
			 nav_elev_mask.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 22))); // nav_elev_mask
			 nav_pwr_mask.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 24))); // nav_pwr_mask
			 // reserved_3 starts at 28 and ends at 31, so the padding bytes at 25 to 27 are left
			 // between it and nav_pwr_mask.
			 reserved_3.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 28))); // reserved_3
			 dgps_src.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 32))); // dgps_src
			 dgps_mode.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 33))); // dgps_mode
			 dgps_timeout.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 34))); // dgps_timeout
			 reserved_4.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 36))); // reserved_4
			 lp_push_to_fix.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 40))); // lp_push_to_fix
			 // lp_on_time and lp_interval are signed 32-bit fields, whereas lp_max_acq_time and
			 // lp_max_off_time further down are unsigned of the same width.
			 lp_on_time.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 44))); // lp_on_time
			 lp_interval.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 48))); // lp_interval
			 lp_user_tasks_enabled.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 52))); // lp_user_tasks_enabled
			 lp_user_task_interval.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 56))); // lp_user_task_interval
			 lp_pwr_cycling_enabled.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 60))); // lp_pwr_cycling_enabled
			 lp_max_acq_time.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 64))); // lp_max_acq_time
			 lp_max_off_time.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 68))); // lp_max_off_time
			 // The duty-cycle byte at 72 is followed by one padding byte, because the next field
			 // is 2 bytes wide.
			 apm_enabled_power_duty_cycle.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 72))); // apm_enabled_power_duty_cycle
			 number_of_fixes.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 74))); // number_of_fixes
			 time_between_fixes.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 76))); // time_between_fixes
			 horz_vert_error_max.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 78))); // horz_vert_error_max
			 response_time_max.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 79))); // response_time_max
			 // The final write covers byte 80 only. This method writes nothing to the three bytes
			 // after it.
			 time_accu_time_duty_cycle_priority.ToNative(new IntPtr((void *) (((long)native.ToPointer()) + 80))); // time_accu_time_duty_cycle_priority
        }

        /// <summary>
        /// Returns the byte size of the native layout that FromNative and ToNative address.
        /// </summary>
        public override int GetNativeSize()
        {
            // The last field ends at byte 81 (offset 80 plus 1). Rounding 81 up to a multiple of
            // 4, the widest field width in this message, gives 84. Change this value together with
            // the offsets whenever the field list changes.
            return 84;
        }

        /// <summary>
        /// Fills the fields from a list of strings in declared order and returns false as soon as
        /// any field fails. Every field receives the same index pointer, so any advance one field
        /// makes to it becomes the starting point for the next. If a load fails, fields before the
        /// failing one keep what they loaded and later ones keep their previous values, so the
        /// message can be left partly updated. The MarshalAs U1 attribute marshals the result as a
        /// one-byte boolean.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, int *index)
        {
            // The SID is consumed first because SaveToStringList also emits it first. Any change
            // in the order here must be mirrored there.
            if(!reserved_1a.LoadFromStringList(strings, index)) return false; // SID
            if(!reserved_1b.LoadFromStringList(strings, index)) return false;
            if(!pos_mode_enable.LoadFromStringList(strings, index)) return false;
            if(!alt_mode.LoadFromStringList(strings, index)) return false;
            if(!alt_src.LoadFromStringList(strings, index)) return false;
            if(!alt_input.LoadFromStringList(strings, index)) return false;
            if(!degraded_mode.LoadFromStringList(strings, index)) return false;
            if(!degraded_timeout.LoadFromStringList(strings, index)) return false;
            if(!dr_timeout.LoadFromStringList(strings, index)) return false;
            if(!trk_smooth.LoadFromStringList(strings, index)) return false;
            if(!static_nav_mode.LoadFromStringList(strings, index)) return false;
            if(!enable_3sv_lsq.LoadFromStringList(strings, index)) return false;
            // The reserved fields consume their strings just like other fields, so a valid list
            // must include entries for them in these positions.
            if(!reserved_2.LoadFromStringList(strings, index)) return false;
            if(!dop_mask_mode.LoadFromStringList(strings, index)) return false;
            if(!nav_elev_mask.LoadFromStringList(strings, index)) return false;
            if(!nav_pwr_mask.LoadFromStringList(strings, index)) return false;
            if(!reserved_3.LoadFromStringList(strings, index)) return false;
            if(!dgps_src.LoadFromStringList(strings, index)) return false;
            if(!dgps_mode.LoadFromStringList(strings, index)) return false;
            if(!dgps_timeout.LoadFromStringList(strings, index)) return false;
            if(!reserved_4.LoadFromStringList(strings, index)) return false;
            if(!lp_push_to_fix.LoadFromStringList(strings, index)) return false;
            // The low-power fields follow the reserved_4 entry directly. Leaving out one entry
            // shifts every later field onto the wrong string.
            if(!lp_on_time.LoadFromStringList(strings, index)) return false;
            if(!lp_interval.LoadFromStringList(strings, index)) return false;
            if(!lp_user_tasks_enabled.LoadFromStringList(strings, index)) return false;
            if(!lp_user_task_interval.LoadFromStringList(strings, index)) return false;
            if(!lp_pwr_cycling_enabled.LoadFromStringList(strings, index)) return false;
            if(!lp_max_acq_time.LoadFromStringList(strings, index)) return false;
            if(!lp_max_off_time.LoadFromStringList(strings, index)) return false;
            if(!apm_enabled_power_duty_cycle.LoadFromStringList(strings, index)) return false;
            if(!number_of_fixes.LoadFromStringList(strings, index)) return false;
            if(!time_between_fixes.LoadFromStringList(strings, index)) return false;
            if(!horz_vert_error_max.LoadFromStringList(strings, index)) return false;
            if(!response_time_max.LoadFromStringList(strings, index)) return false;
            if(!time_accu_time_duty_cycle_priority.LoadFromStringList(strings, index)) return false;
            // This point is reached only after all 35 fields have loaded.
            return true;
        }

        /// <summary>
        /// Appends each field's strings in the same order that LoadFromStringList consumes them,
        /// with no separators or names, so the two methods must stay in step. Nothing here clears
        /// strings first. Callers that want only this message's entries must supply an empty list.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            // The SID is written first, so it is the first value read back.
            reserved_1a.SaveToStringList(strings);
            reserved_1b.SaveToStringList(strings);
            pos_mode_enable.SaveToStringList(strings);
            alt_mode.SaveToStringList(strings);
            alt_src.SaveToStringList(strings);
            alt_input.SaveToStringList(strings);
            degraded_mode.SaveToStringList(strings);
            degraded_timeout.SaveToStringList(strings);
            dr_timeout.SaveToStringList(strings);
            trk_smooth.SaveToStringList(strings);
            static_nav_mode.SaveToStringList(strings);
            enable_3sv_lsq.SaveToStringList(strings);
            reserved_2.SaveToStringList(strings);
            dop_mask_mode.SaveToStringList(strings);
            nav_elev_mask.SaveToStringList(strings);
            nav_pwr_mask.SaveToStringList(strings);
            reserved_3.SaveToStringList(strings);
            dgps_src.SaveToStringList(strings);
            dgps_mode.SaveToStringList(strings);
            dgps_timeout.SaveToStringList(strings);
            // reserved_4 is written in its slot even though it is a reserved field, which keeps
            // the positions of later fields stable for the loader.
            reserved_4.SaveToStringList(strings);
            lp_push_to_fix.SaveToStringList(strings);
            lp_on_time.SaveToStringList(strings);
            lp_interval.SaveToStringList(strings);
            lp_user_tasks_enabled.SaveToStringList(strings);
            lp_user_task_interval.SaveToStringList(strings);
            lp_pwr_cycling_enabled.SaveToStringList(strings);
            lp_max_acq_time.SaveToStringList(strings);
            lp_max_off_time.SaveToStringList(strings);
            apm_enabled_power_duty_cycle.SaveToStringList(strings);
            number_of_fixes.SaveToStringList(strings);
            time_between_fixes.SaveToStringList(strings);
            horz_vert_error_max.SaveToStringList(strings);
            response_time_max.SaveToStringList(strings);
            // The last field saved is also the last one LoadFromStringList reads.
            time_accu_time_duty_cycle_priority.SaveToStringList(strings);
        }

        /// <summary>
        /// Two messages are equal only when obj is of this type, or a subclass of it, and every
        /// field compares equal through that field's own Equals. Fields are checked in declared
        /// order and the method returns false at the first mismatch. A null obj, or an object of an
        /// unrelated type, makes the as cast yield null, so the result is false.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast never throws. A mismatched type simply becomes null and is rejected on
            // the next line.
            tMIVOMEX_MSG_SSB_RECEIVER_PARAMS value = obj as tMIVOMEX_MSG_SSB_RECEIVER_PARAMS;
            if(value == null) return false;
            // The reserved fields take part in the comparison, so two messages that differ only in
            // a reserved value are not equal.
            if(!reserved_1a.Equals(value.reserved_1a)) return false;
            if(!reserved_1b.Equals(value.reserved_1b)) return false;
            if(!pos_mode_enable.Equals(value.pos_mode_enable)) return false;
            if(!alt_mode.Equals(value.alt_mode)) return false;
            if(!alt_src.Equals(value.alt_src)) return false;
            if(!alt_input.Equals(value.alt_input)) return false;
            if(!degraded_mode.Equals(value.degraded_mode)) return false;
            if(!degraded_timeout.Equals(value.degraded_timeout)) return false;
            if(!dr_timeout.Equals(value.dr_timeout)) return false;
            if(!trk_smooth.Equals(value.trk_smooth)) return false;
            if(!static_nav_mode.Equals(value.static_nav_mode)) return false;
            if(!enable_3sv_lsq.Equals(value.enable_3sv_lsq)) return false;
            if(!reserved_2.Equals(value.reserved_2)) return false;
            if(!dop_mask_mode.Equals(value.dop_mask_mode)) return false;
            if(!nav_elev_mask.Equals(value.nav_elev_mask)) return false;
            if(!nav_pwr_mask.Equals(value.nav_pwr_mask)) return false;
            if(!reserved_3.Equals(value.reserved_3)) return false;
            if(!dgps_src.Equals(value.dgps_src)) return false;
            if(!dgps_mode.Equals(value.dgps_mode)) return false;
            if(!dgps_timeout.Equals(value.dgps_timeout)) return false;
            if(!reserved_4.Equals(value.reserved_4)) return false;
            if(!lp_push_to_fix.Equals(value.lp_push_to_fix)) return false;
            // The low-power fields are compared in the same sequence as elsewhere, although the
            // order here affects only which mismatch is found first, not the result.
            if(!lp_on_time.Equals(value.lp_on_time)) return false;
            if(!lp_interval.Equals(value.lp_interval)) return false;
            if(!lp_user_tasks_enabled.Equals(value.lp_user_tasks_enabled)) return false;
            if(!lp_user_task_interval.Equals(value.lp_user_task_interval)) return false;
            if(!lp_pwr_cycling_enabled.Equals(value.lp_pwr_cycling_enabled)) return false;
            if(!lp_max_acq_time.Equals(value.lp_max_acq_time)) return false;
            if(!lp_max_off_time.Equals(value.lp_max_off_time)) return false;
            if(!apm_enabled_power_duty_cycle.Equals(value.apm_enabled_power_duty_cycle)) return false;
            if(!number_of_fixes.Equals(value.number_of_fixes)) return false;
            if(!time_between_fixes.Equals(value.time_between_fixes)) return false;
            if(!horz_vert_error_max.Equals(value.horz_vert_error_max)) return false;
            if(!response_time_max.Equals(value.response_time_max)) return false;
            if(!time_accu_time_duty_cycle_priority.Equals(value.time_accu_time_duty_cycle_priority)) return false;
            // This point is reached only when all 35 fields matched.
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, holding the 35 field objects themselves in declared
        /// order. Because the list holds references to the fields, changing one of its items
        /// changes this message. Adding to or removing from the list does not affect this message.
        /// </summary>
        public override IList<Msg.BaseDataItem> GetChildItems()
        {
            // A fresh list is created each time, so callers cannot alter the message's field set
            // through it.
            List<BaseDataItem> items = new List<BaseDataItem>();
            // The order matches the serialization methods, so position 0 is always the SID field.
            items.Add(reserved_1a);
            items.Add(reserved_1b);
            items.Add(pos_mode_enable);
            items.Add(alt_mode);
            items.Add(alt_src);
            items.Add(alt_input);
            items.Add(degraded_mode);
            items.Add(degraded_timeout);
            items.Add(dr_timeout);
            items.Add(trk_smooth);
            items.Add(static_nav_mode);
            items.Add(enable_3sv_lsq);
            items.Add(reserved_2);
            items.Add(dop_mask_mode);
            items.Add(nav_elev_mask);
            items.Add(nav_pwr_mask);
            items.Add(reserved_3);
            items.Add(dgps_src);
            items.Add(dgps_mode);
            items.Add(dgps_timeout);
            items.Add(reserved_4);
            items.Add(lp_push_to_fix);
            items.Add(lp_on_time);
            items.Add(lp_interval);
            items.Add(lp_user_tasks_enabled);
            items.Add(lp_user_task_interval);
            items.Add(lp_pwr_cycling_enabled);
            items.Add(lp_max_acq_time);
            items.Add(lp_max_off_time);
            items.Add(apm_enabled_power_duty_cycle);
            items.Add(number_of_fixes);
            items.Add(time_between_fixes);
            items.Add(horz_vert_error_max);
            items.Add(response_time_max);
            items.Add(time_accu_time_duty_cycle_priority);
            // The returned list always has 35 entries.
            return items;
        }

        /// <summary>
        /// Reads the fields from stream one after another in declared order, using no offsets.
        /// Unlike FromNative, no padding bytes are involved, and the stream layout is whatever each
        /// field type's binary form is. The first field that fails stops the load with false,
        /// leaving earlier fields loaded and later ones unchanged. The MarshalAs U1 attribute
        /// marshals the result as a one-byte boolean.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The SID is read first, matching its place in SaveToBinary.
            if(!reserved_1a.LoadFromBinary(stream)) return false;
            if(!reserved_1b.LoadFromBinary(stream)) return false;
            if(!pos_mode_enable.LoadFromBinary(stream)) return false;
            if(!alt_mode.LoadFromBinary(stream)) return false;
            if(!alt_src.LoadFromBinary(stream)) return false;
            if(!alt_input.LoadFromBinary(stream)) return false;
            if(!degraded_mode.LoadFromBinary(stream)) return false;
            if(!degraded_timeout.LoadFromBinary(stream)) return false;
            if(!dr_timeout.LoadFromBinary(stream)) return false;
            if(!trk_smooth.LoadFromBinary(stream)) return false;
            if(!static_nav_mode.LoadFromBinary(stream)) return false;
            if(!enable_3sv_lsq.LoadFromBinary(stream)) return false;
            // The reserved fields are read from the stream like any other field, so data written
            // by SaveToBinary must include them at these positions.
            if(!reserved_2.LoadFromBinary(stream)) return false;
            if(!dop_mask_mode.LoadFromBinary(stream)) return false;
            if(!nav_elev_mask.LoadFromBinary(stream)) return false;
            if(!nav_pwr_mask.LoadFromBinary(stream)) return false;
            if(!reserved_3.LoadFromBinary(stream)) return false;
            if(!dgps_src.LoadFromBinary(stream)) return false;
            if(!dgps_mode.LoadFromBinary(stream)) return false;
            if(!dgps_timeout.LoadFromBinary(stream)) return false;
            if(!reserved_4.LoadFromBinary(stream)) return false;
            if(!lp_push_to_fix.LoadFromBinary(stream)) return false;
            if(!lp_on_time.LoadFromBinary(stream)) return false;
            if(!lp_interval.LoadFromBinary(stream)) return false;
            if(!lp_user_tasks_enabled.LoadFromBinary(stream)) return false;
            if(!lp_user_task_interval.LoadFromBinary(stream)) return false;
            if(!lp_pwr_cycling_enabled.LoadFromBinary(stream)) return false;
            if(!lp_max_acq_time.LoadFromBinary(stream)) return false;
            if(!lp_max_off_time.LoadFromBinary(stream)) return false;
            if(!apm_enabled_power_duty_cycle.LoadFromBinary(stream)) return false;
            if(!number_of_fixes.LoadFromBinary(stream)) return false;
            if(!time_between_fixes.LoadFromBinary(stream)) return false;
            if(!horz_vert_error_max.LoadFromBinary(stream)) return false;
            if(!response_time_max.LoadFromBinary(stream)) return false;
            if(!time_accu_time_duty_cycle_priority.LoadFromBinary(stream)) return false;
            // This point is reached only after every field has loaded from the stream.
            return true;
        }

        /// <summary>
        /// Writes the fields to stream in the order LoadFromBinary reads them. Reordering either
        /// method breaks reading of data written by the other.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Each field writes its own binary form in turn, and nothing is written between fields
            // to mark boundaries.
            reserved_1a.SaveToBinary(stream);
            reserved_1b.SaveToBinary(stream);
            pos_mode_enable.SaveToBinary(stream);
            alt_mode.SaveToBinary(stream);
            alt_src.SaveToBinary(stream);
            alt_input.SaveToBinary(stream);
            degraded_mode.SaveToBinary(stream);
            degraded_timeout.SaveToBinary(stream);
            dr_timeout.SaveToBinary(stream);
            trk_smooth.SaveToBinary(stream);
            static_nav_mode.SaveToBinary(stream);
            enable_3sv_lsq.SaveToBinary(stream);
            reserved_2.SaveToBinary(stream);
            dop_mask_mode.SaveToBinary(stream);
            nav_elev_mask.SaveToBinary(stream);
            nav_pwr_mask.SaveToBinary(stream);
            reserved_3.SaveToBinary(stream);
            dgps_src.SaveToBinary(stream);
            dgps_mode.SaveToBinary(stream);
            dgps_timeout.SaveToBinary(stream);
            // reserved_4 is written like any other field, keeping the low-power fields after it in
            // their expected stream positions.
            reserved_4.SaveToBinary(stream);
            lp_push_to_fix.SaveToBinary(stream);
            lp_on_time.SaveToBinary(stream);
            lp_interval.SaveToBinary(stream);
            lp_user_tasks_enabled.SaveToBinary(stream);
            lp_user_task_interval.SaveToBinary(stream);
            lp_pwr_cycling_enabled.SaveToBinary(stream);
            lp_max_acq_time.SaveToBinary(stream);
            lp_max_off_time.SaveToBinary(stream);
            apm_enabled_power_duty_cycle.SaveToBinary(stream);
            number_of_fixes.SaveToBinary(stream);
            time_between_fixes.SaveToBinary(stream);
            horz_vert_error_max.SaveToBinary(stream);
            response_time_max.SaveToBinary(stream);
            // This is the last field written, and LoadFromBinary also reads
            // time_accu_time_duty_cycle_priority last.
            time_accu_time_duty_cycle_priority.SaveToBinary(stream);
        }
    }
}
