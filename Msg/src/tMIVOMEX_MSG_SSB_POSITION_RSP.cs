/*
 * Holds one position-response message as thirty child data items and converts it to and from a
 * packed native buffer, a list of strings and a binary stream. FromNative and ToNative place each
 * child at a fixed byte offset, and GetNativeSize reports 96 bytes for that layout. The
 * string-list, binary, equality and child-list methods skip the offsets and walk the same thirty
 * children in declaration order. A load and its matching save must stay in the same order, or data
 * saved earlier will be read into the wrong fields. Each instance owns its children, which are
 * created by the field initializers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Msg
{
	/// <summary>
	/// The class attribute supplies this message's display name, and each member below carries its
	/// own name and description the same way; these texts are metadata only and take no part in
	/// conversion.
	/// </summary>
	[DataItemAttribute("Position Response", "")]
	public class tMIVOMEX_MSG_SSB_POSITION_RSP : BaseDataItem
	{
		/// <summary>
		/// Nothing happens here beyond the base call, because C# runs the field initializers before
		/// the base constructor, so every child item already exists even if the base constructor
		/// calls an overridden member such as GetNativeSize or GetChildItems.
		/// </summary>
		public tMIVOMEX_MSG_SSB_POSITION_RSP() : base()
		{
		}

		/// <summary>
		/// The first field, read from and written to byte offset 0 of the native buffer; the five
		/// one-byte fields after it take offsets 1 through 5 in the order declared.
		/// </summary>
		[DataItemAttribute("POS_REQ_ID", "POS_REQ_ID that the returned position/measurements")]
		public tMIVOMEX_UINT8 pos_req_id = new tMIVOMEX_UINT8();

		[DataItemAttribute("POS_RESULTS_FLAG", "")]
		public tMIVOMEX_UINT8 pos_results_flag = new tMIVOMEX_UINT8();

		[DataItemAttribute("POSITION_ERROR_STATUS", "position results block validity")]
		public tMIVOMEX_UINT8 pos_err_status = new tMIVOMEX_UINT8();

		[DataItemAttribute("POS_ACC_MET", "POS_ACC_MET, Position Accuracy Flag")]
		public tMIVOMEX_UINT8 qos_pass_flag = new tMIVOMEX_UINT8();

		/// <summary>
		/// A single byte treated as a bit mask per its description; it is stored and compared as a
		/// plain unsigned byte, and no bits are interpreted in this class.
		/// </summary>
		[DataItemAttribute("POS_TYPE", "Bit Mask for Pos Type field")]
		public tMIVOMEX_UINT8 pos_type = new tMIVOMEX_UINT8();

		[DataItemAttribute("DGPS_COR", "DGPS correction type")]
		public tMIVOMEX_UINT8 dgps_cor = new tMIVOMEX_UINT8();

		/// <summary>
		/// The first two-byte field sits at offset 6, right after six single-byte fields, so no gap
		/// byte is needed before it.
		/// </summary>
		[DataItemAttribute("MEAS_GPS_WEEK", "Extended GPS week number")]
		public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();

		/// <summary>
		/// The four-byte time value sits at offset 8 (6 + 2), which is already a multiple of four,
		/// so it follows the week field with no gap.
		/// </summary>
		[DataItemAttribute("MEAS_GPS_SECONDS", "GPS time in the week when the position was computed.")]
		public tMIVOMEX_UINT32 time_of_week = new tMIVOMEX_UINT32();

		/// <summary>
		/// Latitude and longitude are signed 32-bit raw values at offsets 12 and 16; they are
		/// carried unscaled, and no unit conversion happens anywhere in this class.
		/// </summary>
		[DataItemAttribute("MEAS_LAT", "Measured Latitude,units of 180/232 degrees,")]
		public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();

		[DataItemAttribute("MEAS_LONG", "Measured Longitude,units of 360/232 degrees,")]
		public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();

		/// <summary>
		/// This byte at offset 20 starts a run of four single-byte fields (20 to 23) that ends just
		/// before the two-byte height at 24.
		/// </summary>
		[DataItemAttribute("OTHER SECTIONS", "Indicates the validity status of other sections")]
		public tMIVOMEX_UINT8 other_sections = new tMIVOMEX_UINT8();

		[DataItemAttribute("ER_EL_ANG", "Error Ellipse major axis angle with respect to True North in WGS84.")]
		public tMIVOMEX_UINT8 hor_err_angle = new tMIVOMEX_UINT8();

		[DataItemAttribute("MAJ_STD_ER", "Major Axis Standard Deviation Error")]
		public tMIVOMEX_UINT8 hor_err_major = new tMIVOMEX_UINT8();

		[DataItemAttribute("MIN_STD_ER", "Minor Axis Standard Deviation Error")]
		public tMIVOMEX_UINT8 hor_err_minor = new tMIVOMEX_UINT8();

		/// <summary>
		/// The raw value is unsigned 16-bit, yet the described range starts below zero. The span
		/// from -500 m to +6053.5 m is 6553.5 m, which is 65535 steps of 0.1 m, so the unsigned raw
		/// value can cover it only when counted up from -500 m. This class stores the raw value
		/// untouched.
		/// </summary>
		[DataItemAttribute("HEIGHT", "Height , Units 0.1 m, range of -500 m  to +6053.5 m")]
		public tMIVOMEX_UINT16 vert_pos_height = new tMIVOMEX_UINT16();

		/// <summary>
		/// This one-byte field lands at offset 26, and the next field starts at 28, so byte 27
		/// belongs to no field in the native layout.
		/// </summary>
		[DataItemAttribute("HEIGHT_STD_ER", "Height Standard Deviation Error")]
		public tMIVOMEX_UINT8 vert_pos_std = new tMIVOMEX_UINT8();

		/// <summary>
		/// Horizontal velocity starts at offset 28, not 27, which keeps this two-byte value on an
		/// even address like the other two-byte fields; heading follows at 30.
		/// </summary>
		[DataItemAttribute("HOR_VEL", "")]
		public tMIVOMEX_UINT16 velocity_horizontal = new tMIVOMEX_UINT16();

		[DataItemAttribute("HEADING", "")]
		public tMIVOMEX_UINT16 velocity_heading = new tMIVOMEX_UINT16();

		/// <summary>
		/// This is the only signed one-byte field, so raw values above 127 read back as negative
		/// numbers; it sits at offset 32, followed by four unsigned error bytes at 33 to 36.
		/// </summary>
		[DataItemAttribute("VER_VEL", "")]
		public tMIVOMEX_INT8 velocity_vertical = new tMIVOMEX_INT8();

		[DataItemAttribute("VEL_ER_EL_ANG", "")]
		public tMIVOMEX_UINT8 velocity_hor_err_ang = new tMIVOMEX_UINT8();

		[DataItemAttribute("VEL_MAJ_STD_ER", "")]
		public tMIVOMEX_UINT8 velocity_hor_err_maj_std = new tMIVOMEX_UINT8();

		[DataItemAttribute("VEL_MIN_STD_ER", "")]
		public tMIVOMEX_UINT8 velocity_hor_err_min_std = new tMIVOMEX_UINT8();

		[DataItemAttribute("VER_VEL_STD_ER", "")]
		public tMIVOMEX_UINT8 velocity_ver_err = new tMIVOMEX_UINT8();

		/// <summary>
		/// The clock group takes offsets 37 to 43: the time-reference byte at 37, two-byte bias and
		/// drift at 38 and 40 (both even), then single bytes at 42 and 43.
		/// </summary>
		[DataItemAttribute("TIME_REF", "")]
		public tMIVOMEX_UINT8 clk_cor_time_ref = new tMIVOMEX_UINT8();

		[DataItemAttribute("CLK_BIAS", "")]
		public tMIVOMEX_UINT16 clk_cor_clk_bias = new tMIVOMEX_UINT16();

		[DataItemAttribute("CLK_DRIFT", "")]
		public tMIVOMEX_UINT16 clk_cor_clk_drift = new tMIVOMEX_UINT16();

		[DataItemAttribute("CLK_STD_ER", "")]
		public tMIVOMEX_UINT8 clk_cor_clk_std_err = new tMIVOMEX_UINT8();

		[DataItemAttribute("UTC_OFF", "")]
		public tMIVOMEX_UINT8 clk_cor_utc_off = new tMIVOMEX_UINT8();

		/// <summary>
		/// The satellite count byte sits at offset 44. No method in this class uses it to limit how
		/// many array entries are read, written, compared or listed, so every method handles all
		/// sixteen entries.
		/// </summary>
		[DataItemAttribute("NB_SV", "")]
		public tMIVOMEX_UINT8 pos_corr_num_sat = new tMIVOMEX_UINT8();

		/// <summary>
		/// A fixed-capacity array of sixteen entries whose native data starts at offset 45, right
		/// after the count byte. Like every other field, it is created once per instance and kept
		/// for the instance's lifetime.
		/// </summary>
		public ArrayType<tMIVOMEX_MSG_SSB_NB_SV_DATA> pos_corr_sv_info = new ArrayType<tMIVOMEX_MSG_SSB_NB_SV_DATA>(16);

		/// <summary>
		/// Reports the total native footprint, so any buffer given to FromNative or ToNative must
		/// hold at least this many bytes starting at the pointer passed in.
		/// </summary>
		public override int GetNativeSize()
		{
			// The figure 96 covers the 45 bytes of scalar fields (offsets 0 to 44) plus whatever
			// the array and any trailing bytes take. If a field or its offset changes, this value
			// and both offset tables must change together.
			return 96;
		}

		/// <summary>
		/// Converts the native data to the object in C# format.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			{			IntPtr ptr = new IntPtr(native.ToPointer());
			// Each child is read from the base pointer plus a fixed offset, and the offsets here
			// must match those in ToNative exactly. The full buffer size is passed unchanged to
			// every child rather than reduced by the child's offset.
			this.pos_req_id.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
			this.pos_results_flag.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
			this.pos_err_status.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 3);
			this.qos_pass_flag.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
			this.pos_type.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 5);
			this.dgps_cor.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 6);
			this.gps_week.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 8);
			this.time_of_week.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 12);
			this.lat.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 16);
			this.lon.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 20);
			this.other_sections.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 21);
			this.hor_err_angle.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 22);
			this.hor_err_major.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 23);
			this.hor_err_minor.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 24);
			// The height is read from offset 24; byte 27, between the one-byte field at 26 and the
			// two-byte field at 28, is never read.
			this.vert_pos_height.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 26);
			this.vert_pos_std.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 28);
			this.velocity_horizontal.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 30);
			this.velocity_heading.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 32);
			this.velocity_vertical.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 33);
			this.velocity_hor_err_ang.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 34);
			this.velocity_hor_err_maj_std.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 35);
			this.velocity_hor_err_min_std.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 36);
			this.velocity_ver_err.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 37);
			this.clk_cor_time_ref.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 38);
			this.clk_cor_clk_bias.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 40);
			this.clk_cor_clk_drift.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 42);
			this.clk_cor_clk_std_err.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 43);
			this.clk_cor_utc_off.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 44);
			this.pos_corr_num_sat.FromNative((IntPtr)ptr, fullNativeSize);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 45);
			// The array reads its sixteen entries starting at offset 45, and this is the last
			// read, so the layout's tail belongs entirely to the array.
			this.pos_corr_sv_info.FromNative((IntPtr)ptr, fullNativeSize);
			} 
		}

		/// <summary>
		/// Converts the object to native format.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			{			IntPtr ptr = new IntPtr(native.ToPointer());
			// Writes each child at the same fixed offsets FromNative reads from, so a round trip
			// through one native buffer yields equal fields. Bytes that no child writes, such as
			// offset 27, are left as they were in the caller's buffer.
			this.pos_req_id.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
			this.pos_results_flag.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
			this.pos_err_status.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 3);
			this.qos_pass_flag.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
			this.pos_type.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 5);
			this.dgps_cor.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 6);
			this.gps_week.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 8);
			this.time_of_week.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 12);
			this.lat.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 16);
			this.lon.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 20);
			this.other_sections.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 21);
			this.hor_err_angle.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 22);
			this.hor_err_major.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 23);
			this.hor_err_minor.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 24);
			this.vert_pos_height.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 26);
			this.vert_pos_std.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 28);
			this.velocity_horizontal.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 30);
			this.velocity_heading.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 32);
			this.velocity_vertical.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 33);
			this.velocity_hor_err_ang.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 34);
			this.velocity_hor_err_maj_std.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 35);
			this.velocity_hor_err_min_std.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 36);
			this.velocity_ver_err.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 37);
			this.clk_cor_time_ref.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 38);
			this.clk_cor_clk_bias.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 40);
			this.clk_cor_clk_drift.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 42);
			this.clk_cor_clk_std_err.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 43);
			this.clk_cor_utc_off.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 44);
			this.pos_corr_num_sat.ToNative((IntPtr)ptr);
			} 
			{			IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 45);
			// The array writes all sixteen entries from offset 45, whatever the satellite count
			// field holds.
			this.pos_corr_sv_info.ToNative((IntPtr)ptr);
			} 
		}

		/// <summary>
		/// Loads the data from string list in a specific format.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)] 
		public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
		{
			// Reads children in declaration order, each consuming entries from strings and
			// advancing the shared index. On the first failure it returns false at once, so
			// earlier fields keep their new values, later fields keep their old ones, and the
			// index stays wherever the failing child left it.
			if ( !((SimpleDataItem)this.pos_req_id).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.pos_results_flag).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.pos_err_status).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.qos_pass_flag).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.pos_type).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.dgps_cor).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.gps_week).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.time_of_week).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.lat).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.lon).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.other_sections).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_angle).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_major).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_minor).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_height).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_std).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_horizontal).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_heading).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_vertical).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_ang).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_maj_std).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_min_std).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.velocity_ver_err).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_time_ref).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_bias).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_drift).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_std_err).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_utc_off).LoadFromStringList(strings ,ref index)) 
				return false;
			if ( !((SimpleDataItem)this.pos_corr_num_sat).LoadFromStringList(strings ,ref index)) 
				return false;
			// The array is called directly rather than through the single-value cast used for the
			// scalars, and it consumes its own entries for all sixteen elements.
			if ( !this.pos_corr_sv_info.LoadFromStringList(strings ,ref index)) 
				return false;
			return true;
		}

		/// <summary>
		/// Saves the data to string list in a specific format.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			((SimpleDataItem)this.pos_req_id).SaveToStringList(strings);
			((SimpleDataItem)this.pos_results_flag).SaveToStringList(strings);
			((SimpleDataItem)this.pos_err_status).SaveToStringList(strings);
			((SimpleDataItem)this.qos_pass_flag).SaveToStringList(strings);
			((SimpleDataItem)this.pos_type).SaveToStringList(strings);
			((SimpleDataItem)this.dgps_cor).SaveToStringList(strings);
			((SimpleDataItem)this.gps_week).SaveToStringList(strings);
			((SimpleDataItem)this.time_of_week).SaveToStringList(strings);
			((SimpleDataItem)this.lat).SaveToStringList(strings);
			((SimpleDataItem)this.lon).SaveToStringList(strings);
			((SimpleDataItem)this.other_sections).SaveToStringList(strings);
			((SimpleDataItem)this.hor_err_angle).SaveToStringList(strings);
			((SimpleDataItem)this.hor_err_major).SaveToStringList(strings);
			((SimpleDataItem)this.hor_err_minor).SaveToStringList(strings);
			((SimpleDataItem)this.vert_pos_height).SaveToStringList(strings);
			((SimpleDataItem)this.vert_pos_std).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_horizontal).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_heading).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_vertical).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_hor_err_ang).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_hor_err_maj_std).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_hor_err_min_std).SaveToStringList(strings);
			((SimpleDataItem)this.velocity_ver_err).SaveToStringList(strings);
			((SimpleDataItem)this.clk_cor_time_ref).SaveToStringList(strings);
			((SimpleDataItem)this.clk_cor_clk_bias).SaveToStringList(strings);
			((SimpleDataItem)this.clk_cor_clk_drift).SaveToStringList(strings);
			((SimpleDataItem)this.clk_cor_clk_std_err).SaveToStringList(strings);
			((SimpleDataItem)this.clk_cor_utc_off).SaveToStringList(strings);
			((SimpleDataItem)this.pos_corr_num_sat).SaveToStringList(strings);
			// Before this call, the scalars are appended in the same order LoadFromStringList
			// reads them, one call per field with no separators added here. The array appends its
			// entries last, so this output can be read back by LoadFromStringList starting at the
			// same index.
			this.pos_corr_sv_info.SaveToStringList(strings);
		}

		/// <summary>
		/// The attribute makes the bool result cross to native code as one byte. Equality is field
		/// by field in declaration order and stops at the first difference.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)] 
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_POSITION_RSP data1 = obj as tMIVOMEX_MSG_SSB_POSITION_RSP;
			// The as-cast gives null both for a null argument and for an object of another type,
			// so either case compares unequal; an instance of a derived type still passes this
			// check.
			if ( (object)data1 == null ) return false;
			if ( !((SimpleDataItem)this.pos_req_id).Equals(data1.pos_req_id) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_results_flag).Equals(data1.pos_results_flag) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_err_status).Equals(data1.pos_err_status) ) 
				return false;
			if ( !((SimpleDataItem)this.qos_pass_flag).Equals(data1.qos_pass_flag) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_type).Equals(data1.pos_type) ) 
				return false;
			if ( !((SimpleDataItem)this.dgps_cor).Equals(data1.dgps_cor) ) 
				return false;
			if ( !((SimpleDataItem)this.gps_week).Equals(data1.gps_week) ) 
				return false;
			if ( !((SimpleDataItem)this.time_of_week).Equals(data1.time_of_week) ) 
				return false;
			if ( !((SimpleDataItem)this.lat).Equals(data1.lat) ) 
				return false;
			if ( !((SimpleDataItem)this.lon).Equals(data1.lon) ) 
				return false;
			if ( !((SimpleDataItem)this.other_sections).Equals(data1.other_sections) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_angle).Equals(data1.hor_err_angle) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_major).Equals(data1.hor_err_major) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_minor).Equals(data1.hor_err_minor) ) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_height).Equals(data1.vert_pos_height) ) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_std).Equals(data1.vert_pos_std) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_horizontal).Equals(data1.velocity_horizontal) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_heading).Equals(data1.velocity_heading) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_vertical).Equals(data1.velocity_vertical) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_ang).Equals(data1.velocity_hor_err_ang) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_maj_std).Equals(data1.velocity_hor_err_maj_std) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_min_std).Equals(data1.velocity_hor_err_min_std) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_ver_err).Equals(data1.velocity_ver_err) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_time_ref).Equals(data1.clk_cor_time_ref) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_bias).Equals(data1.clk_cor_clk_bias) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_drift).Equals(data1.clk_cor_clk_drift) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_std_err).Equals(data1.clk_cor_clk_std_err) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_utc_off).Equals(data1.clk_cor_utc_off) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_corr_num_sat).Equals(data1.pos_corr_num_sat) ) 
				return false;
			// The arrays compare last, through the array type's own Equals, which covers whatever
			// that type compares for all sixteen entries.
			if ( !this.pos_corr_sv_info.Equals(data1.pos_corr_sv_info) ) 
				return false;
			return true;
		}

		/// <summary>
		/// Builds a new list on every call that holds references to this instance's own child
		/// objects, in declaration order. Changing an item through the list changes this message,
		/// while adding to or removing from the list has no effect here.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.pos_req_id);
			items.Add(this.pos_results_flag);
			items.Add(this.pos_err_status);
			items.Add(this.qos_pass_flag);
			items.Add(this.pos_type);
			items.Add(this.dgps_cor);
			items.Add(this.gps_week);
			items.Add(this.time_of_week);
			items.Add(this.lat);
			items.Add(this.lon);
			items.Add(this.other_sections);
			items.Add(this.hor_err_angle);
			items.Add(this.hor_err_major);
			items.Add(this.hor_err_minor);
			items.Add(this.vert_pos_height);
			items.Add(this.vert_pos_std);
			items.Add(this.velocity_horizontal);
			items.Add(this.velocity_heading);
			items.Add(this.velocity_vertical);
			items.Add(this.velocity_hor_err_ang);
			items.Add(this.velocity_hor_err_maj_std);
			items.Add(this.velocity_hor_err_min_std);
			items.Add(this.velocity_ver_err);
			items.Add(this.clk_cor_time_ref);
			items.Add(this.clk_cor_clk_bias);
			items.Add(this.clk_cor_clk_drift);
			items.Add(this.clk_cor_clk_std_err);
			items.Add(this.clk_cor_utc_off);
			items.Add(this.pos_corr_num_sat);
			// The array goes in as one child, so its sixteen entries are not flattened into this
			// list.
			items.Add(this.pos_corr_sv_info);
			return items;
		}
		/// <summary>
		/// Reads each child from the stream in declaration order and stops at the first child that
		/// reports failure. Fields before that point are already overwritten, and the stream
		/// position stays wherever the failing child left it.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)] 
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if ( !((SimpleDataItem)this.pos_req_id).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_results_flag).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_err_status).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.qos_pass_flag).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_type).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.dgps_cor).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.gps_week).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.time_of_week).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.lat).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.lon).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.other_sections).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_angle).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_major).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.hor_err_minor).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_height).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.vert_pos_std).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_horizontal).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_heading).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_vertical).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_ang).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_maj_std).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_hor_err_min_std).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.velocity_ver_err).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_time_ref).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_bias).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_drift).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_clk_std_err).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.clk_cor_utc_off).LoadFromBinary(stream) ) 
				return false;
			if ( !((SimpleDataItem)this.pos_corr_num_sat).LoadFromBinary(stream) ) 
				return false;
			// The array loads last, mirroring SaveToBinary, so a stream written by SaveToBinary
			// reads back in the same field order.
			if ( !this.pos_corr_sv_info.LoadFromBinary(stream) )
				return false;
			return true;
		}

		/// <summary>
		/// Writes each child to the stream in turn, with no offsets, padding or size prefix added
		/// by this method. The sequence must match LoadFromBinary field for field.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{ // SaveToBinary 
			((SimpleDataItem)this.pos_req_id).SaveToBinary(stream);
			((SimpleDataItem)this.pos_results_flag).SaveToBinary(stream);
			((SimpleDataItem)this.pos_err_status).SaveToBinary(stream);
			((SimpleDataItem)this.qos_pass_flag).SaveToBinary(stream);
			((SimpleDataItem)this.pos_type).SaveToBinary(stream);
			((SimpleDataItem)this.dgps_cor).SaveToBinary(stream);
			((SimpleDataItem)this.gps_week).SaveToBinary(stream);
			((SimpleDataItem)this.time_of_week).SaveToBinary(stream);
			((SimpleDataItem)this.lat).SaveToBinary(stream);
			((SimpleDataItem)this.lon).SaveToBinary(stream);
			((SimpleDataItem)this.other_sections).SaveToBinary(stream);
			((SimpleDataItem)this.hor_err_angle).SaveToBinary(stream);
			((SimpleDataItem)this.hor_err_major).SaveToBinary(stream);
			((SimpleDataItem)this.hor_err_minor).SaveToBinary(stream);
			((SimpleDataItem)this.vert_pos_height).SaveToBinary(stream);
			((SimpleDataItem)this.vert_pos_std).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_horizontal).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_heading).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_vertical).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_hor_err_ang).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_hor_err_maj_std).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_hor_err_min_std).SaveToBinary(stream);
			((SimpleDataItem)this.velocity_ver_err).SaveToBinary(stream);
			((SimpleDataItem)this.clk_cor_time_ref).SaveToBinary(stream);
			((SimpleDataItem)this.clk_cor_clk_bias).SaveToBinary(stream);
			((SimpleDataItem)this.clk_cor_clk_drift).SaveToBinary(stream);
			((SimpleDataItem)this.clk_cor_clk_std_err).SaveToBinary(stream);
			((SimpleDataItem)this.clk_cor_utc_off).SaveToBinary(stream);
			((SimpleDataItem)this.pos_corr_num_sat).SaveToBinary(stream);
			// The array is written last, after the satellite count, and covers its full capacity
			// of sixteen entries regardless of that count.
			this.pos_corr_sv_info.SaveToBinary(stream);
		} 
	}
}
