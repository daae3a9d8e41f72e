/*
 * Three message data items each mirror a fixed native byte layout and move their fields between
 * that layout, a list of strings and a binary stream by handing each step to the child field
 * objects. In every class, every method visits the fields in declaration order, so a string or
 * binary record saved by one instance loads back into another field by field. The native methods
 * add each field's hardcoded byte offset to the base pointer, and GetNativeSize returns the total
 * span those offsets cover. The first class packs status flags into 20 bytes, the second carries
 * an offset, a size and an array of up to 600 bytes, and the third holds a single byte.
 */
using System;

namespace Msg {

// "DR Navigation Status"
[DataItemAttribute("DR Navigation Status", "")]
public class tMIVOMEX_MSG_SSB_DR_NAV_STATUS : BaseDataItem
{
	/// <summary>
	/// Each field is created inline, so every child exists before any conversion method runs.
	/// GetChildItems, Equals and all load and save paths use them without null checks.
	/// </summary>
	[DataItemAttribute("DR Navigation", "")]
	public tMIVOMEX_UINT8 	nav = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Data", "")]
	public tMIVOMEX_UINT16 	data = new tMIVOMEX_UINT16();
	[DataItemAttribute("DR Calibration and DR Gyro Bias Calibration", "")]
	public tMIVOMEX_UINT8 	cal_gb_cal = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Gyro Scale Factor Calibration and DR Speed Scale Factor Calibration", "")]
	public tMIVOMEX_UINT8 	gsf_cal_ssf_cal = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Nav Across Reset and DR Position", "")]
	public tMIVOMEX_UINT8 	nav_across_reset_pos = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Heading", "")]
	public tMIVOMEX_UINT8 	hd = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Gyro Subsystem and DR Speed Subsystem", "")]
	public tMIVOMEX_UINT8 	gyr_sub_op_spd_sub_op = new tMIVOMEX_UINT8();
	[DataItemAttribute("DR Nav State Integration Ran and Zero-speed Gyro Bias Calibration Updated", "")]
	public tMIVOMEX_UINT8 	nav_st_int_ran_z_gb_cal_upd = new tMIVOMEX_UINT8();
	[DataItemAttribute("Updated DR gyro bias/scale factor calibration, updated DR speed calibration and updated DR Nav state", "")]
	public tMIVOMEX_UINT8 	gbsf_cal_upd_spd_cal_upd_upd_nav_st = new tMIVOMEX_UINT8();
	[DataItemAttribute("GPS updated position", "")]
	public tMIVOMEX_UINT8 	gps_upd_pos = new tMIVOMEX_UINT8();
	[DataItemAttribute("GPS updated heading", "")]
	public tMIVOMEX_UINT8 	gps_upd_hd = new tMIVOMEX_UINT8();
	[DataItemAttribute("GPS position and GPS velocity", "")]
	public tMIVOMEX_UINT8 	gps_pos_gps_vel = new tMIVOMEX_UINT8();
	[DataItemAttribute("Reserved", "")]
	public tMIVOMEX_UINT8 	dws_hd_rt_s_f_cal_valid = new tMIVOMEX_UINT8();
	public tMIVOMEX_UINT8 	dws_hd_rt_s_f_cal_upd = new tMIVOMEX_UINT8();
	public tMIVOMEX_UINT16 	dws_spd_s_f_cal_valid = new tMIVOMEX_UINT16();
	public tMIVOMEX_UINT8 	dws_spd_s_f_cal_upd = new tMIVOMEX_UINT8();

	/// <summary>
	/// Nothing to set up here, because the field initializers already create all sixteen children.
	/// </summary>
	public tMIVOMEX_MSG_SSB_DR_NAV_STATUS()
	{
		
	}

	/// <summary>
	/// Reads each field from its own byte offset relative to native, and passes fullNativeSize to
	/// every child unchanged. The offsets run 0, 2, 4, 5 through 16, then 18. Byte 1 sits between
	/// the one-byte nav and the two-byte data at offset 2, and is never read. Byte 17 is covered by
	/// the two-byte field at 16. If a field's width or position changes, the offsets here, in
	/// ToNative and in GetNativeSize must all move together.
	/// </summary>
	public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
	{
		IntPtr native_addr_of_nav = new IntPtr(native.ToPointer());
		this.nav.FromNative(native_addr_of_nav, fullNativeSize);
		// data is a 16-bit value, so it spans bytes 2 and 3. That is why the next field starts at
		// 4 and not at 3.
		IntPtr native_addr_of_data = new IntPtr((byte*)native.ToPointer() + 2);
		this.data.FromNative(native_addr_of_data, fullNativeSize);
		IntPtr native_addr_of_cal_gb_cal = new IntPtr((byte*)native.ToPointer() + 4);
		this.cal_gb_cal.FromNative(native_addr_of_cal_gb_cal, fullNativeSize);
		IntPtr native_addr_of_gsf_cal_ssf_cal = new IntPtr((byte*)native.ToPointer() + 5);
		this.gsf_cal_ssf_cal.FromNative(native_addr_of_gsf_cal_ssf_cal, fullNativeSize);
		IntPtr native_addr_of_nav_across_reset_pos = new IntPtr((byte*)native.ToPointer() + 6);
		this.nav_across_reset_pos.FromNative(native_addr_of_nav_across_reset_pos, fullNativeSize);
		IntPtr native_addr_of_hd = new IntPtr((byte*)native.ToPointer() + 7);
		this.hd.FromNative(native_addr_of_hd, fullNativeSize);
		IntPtr native_addr_of_gyr_sub_op_spd_sub_op = new IntPtr((byte*)native.ToPointer() + 8);
		this.gyr_sub_op_spd_sub_op.FromNative(native_addr_of_gyr_sub_op_spd_sub_op, fullNativeSize);
		IntPtr native_addr_of_nav_st_int_ran_z_gb_cal_upd = new IntPtr((byte*)native.ToPointer() + 9);
		this.nav_st_int_ran_z_gb_cal_upd.FromNative(native_addr_of_nav_st_int_ran_z_gb_cal_upd, fullNativeSize);
		IntPtr native_addr_of_gbsf_cal_upd_spd_cal_upd_upd_nav_st = new IntPtr((byte*)native.ToPointer() + 10);
		this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.FromNative(native_addr_of_gbsf_cal_upd_spd_cal_upd_upd_nav_st, fullNativeSize);
		IntPtr native_addr_of_gps_upd_pos = new IntPtr((byte*)native.ToPointer() + 11);
		this.gps_upd_pos.FromNative(native_addr_of_gps_upd_pos, fullNativeSize);
		IntPtr native_addr_of_gps_upd_hd = new IntPtr((byte*)native.ToPointer() + 12);
		this.gps_upd_hd.FromNative(native_addr_of_gps_upd_hd, fullNativeSize);
		IntPtr native_addr_of_gps_pos_gps_vel = new IntPtr((byte*)native.ToPointer() + 13);
		this.gps_pos_gps_vel.FromNative(native_addr_of_gps_pos_gps_vel, fullNativeSize);
		IntPtr native_addr_of_dws_hd_rt_s_f_cal_valid = new IntPtr((byte*)native.ToPointer() + 14);
		this.dws_hd_rt_s_f_cal_valid.FromNative(native_addr_of_dws_hd_rt_s_f_cal_valid, fullNativeSize);
		IntPtr native_addr_of_dws_hd_rt_s_f_cal_upd = new IntPtr((byte*)native.ToPointer() + 15);
		this.dws_hd_rt_s_f_cal_upd.FromNative(native_addr_of_dws_hd_rt_s_f_cal_upd, fullNativeSize);
		// The second 16-bit field covers bytes 16 and 17, so the last byte field lands at 18.
		IntPtr native_addr_of_dws_spd_s_f_cal_valid = new IntPtr((byte*)native.ToPointer() + 16);
		this.dws_spd_s_f_cal_valid.FromNative(native_addr_of_dws_spd_s_f_cal_valid, fullNativeSize);
		IntPtr native_addr_of_dws_spd_s_f_cal_upd = new IntPtr((byte*)native.ToPointer() + 18);
		this.dws_spd_s_f_cal_upd.FromNative(native_addr_of_dws_spd_s_f_cal_upd, fullNativeSize);
	}

	/// <summary>
	/// Writes each child at the same offsets FromNative reads from. Byte 1 and byte 19 of the
	/// 20-byte block are not written by this method, so they keep whatever the caller's buffer
	/// already held.
	/// </summary>
	public override unsafe void ToNative(System.IntPtr native)
	{
		IntPtr native_addr_of_nav = new IntPtr(native.ToPointer());
		this.nav.ToNative(native_addr_of_nav);
		IntPtr native_addr_of_data = new IntPtr((byte*)native.ToPointer() + 2);
		this.data.ToNative(native_addr_of_data);
		IntPtr native_addr_of_cal_gb_cal = new IntPtr((byte*)native.ToPointer() + 4);
		this.cal_gb_cal.ToNative(native_addr_of_cal_gb_cal);
		IntPtr native_addr_of_gsf_cal_ssf_cal = new IntPtr((byte*)native.ToPointer() + 5);
		this.gsf_cal_ssf_cal.ToNative(native_addr_of_gsf_cal_ssf_cal);
		IntPtr native_addr_of_nav_across_reset_pos = new IntPtr((byte*)native.ToPointer() + 6);
		this.nav_across_reset_pos.ToNative(native_addr_of_nav_across_reset_pos);
		IntPtr native_addr_of_hd = new IntPtr((byte*)native.ToPointer() + 7);
		this.hd.ToNative(native_addr_of_hd);
		IntPtr native_addr_of_gyr_sub_op_spd_sub_op = new IntPtr((byte*)native.ToPointer() + 8);
		this.gyr_sub_op_spd_sub_op.ToNative(native_addr_of_gyr_sub_op_spd_sub_op);
		IntPtr native_addr_of_nav_st_int_ran_z_gb_cal_upd = new IntPtr((byte*)native.ToPointer() + 9);
		this.nav_st_int_ran_z_gb_cal_upd.ToNative(native_addr_of_nav_st_int_ran_z_gb_cal_upd);
		IntPtr native_addr_of_gbsf_cal_upd_spd_cal_upd_upd_nav_st = new IntPtr((byte*)native.ToPointer() + 10);
		this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.ToNative(native_addr_of_gbsf_cal_upd_spd_cal_upd_upd_nav_st);
		IntPtr native_addr_of_gps_upd_pos = new IntPtr((byte*)native.ToPointer() + 11);
		this.gps_upd_pos.ToNative(native_addr_of_gps_upd_pos);
		IntPtr native_addr_of_gps_upd_hd = new IntPtr((byte*)native.ToPointer() + 12);
		this.gps_upd_hd.ToNative(native_addr_of_gps_upd_hd);
		IntPtr native_addr_of_gps_pos_gps_vel = new IntPtr((byte*)native.ToPointer() + 13);
		this.gps_pos_gps_vel.ToNative(native_addr_of_gps_pos_gps_vel);
		IntPtr native_addr_of_dws_hd_rt_s_f_cal_valid = new IntPtr((byte*)native.ToPointer() + 14);
		this.dws_hd_rt_s_f_cal_valid.ToNative(native_addr_of_dws_hd_rt_s_f_cal_valid);
		IntPtr native_addr_of_dws_hd_rt_s_f_cal_upd = new IntPtr((byte*)native.ToPointer() + 15);
		this.dws_hd_rt_s_f_cal_upd.ToNative(native_addr_of_dws_hd_rt_s_f_cal_upd);
		IntPtr native_addr_of_dws_spd_s_f_cal_valid = new IntPtr((byte*)native.ToPointer() + 16);
		this.dws_spd_s_f_cal_valid.ToNative(native_addr_of_dws_spd_s_f_cal_valid);
		IntPtr native_addr_of_dws_spd_s_f_cal_upd = new IntPtr((byte*)native.ToPointer() + 18);
		this.dws_spd_s_f_cal_upd.ToNative(native_addr_of_dws_spd_s_f_cal_upd);
	}

	/// <summary>
	/// Trace of the value: the last field is one byte at offset 18, so it ends at 19. The fixed
	/// size of 20 therefore also spans byte 19, which no field reads or writes. Callers that
	/// allocate native memory by this size get room for all offsets used above.
	/// </summary>
	public override int GetNativeSize()
	{
		return 20;
	}

	/// <summary>
	/// Hands the shared index to each child in turn, and each child moves it past what it consumed.
	/// The method returns false at the first child that fails. Fields before that child keep their
	/// newly loaded values, later ones keep their old values, and index is left wherever the
	/// failing child left it.
	/// </summary>
	public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
	{
		if(!this.nav.LoadFromStringList(strings, ref index))
			return false;
		if(!this.data.LoadFromStringList(strings, ref index))
			return false;
		if(!this.cal_gb_cal.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gsf_cal_ssf_cal.LoadFromStringList(strings, ref index))
			return false;
		if(!this.nav_across_reset_pos.LoadFromStringList(strings, ref index))
			return false;
		if(!this.hd.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gyr_sub_op_spd_sub_op.LoadFromStringList(strings, ref index))
			return false;
		if(!this.nav_st_int_ran_z_gb_cal_upd.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gps_upd_pos.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gps_upd_hd.LoadFromStringList(strings, ref index))
			return false;
		if(!this.gps_pos_gps_vel.LoadFromStringList(strings, ref index))
			return false;
		if(!this.dws_hd_rt_s_f_cal_valid.LoadFromStringList(strings, ref index))
			return false;
		if(!this.dws_hd_rt_s_f_cal_upd.LoadFromStringList(strings, ref index))
			return false;
		if(!this.dws_spd_s_f_cal_valid.LoadFromStringList(strings, ref index))
			return false;
		if(!this.dws_spd_s_f_cal_upd.LoadFromStringList(strings, ref index))
			return false;
		return true;
	}

	/// <summary>
	/// Appends the children's strings in the order LoadFromStringList reads them back. Reordering
	/// one method without the other would shift every later field.
	/// </summary>
	public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
	{
		this.nav.SaveToStringList(strings);
		this.data.SaveToStringList(strings);
		this.cal_gb_cal.SaveToStringList(strings);
		this.gsf_cal_ssf_cal.SaveToStringList(strings);
		this.nav_across_reset_pos.SaveToStringList(strings);
		this.hd.SaveToStringList(strings);
		this.gyr_sub_op_spd_sub_op.SaveToStringList(strings);
		this.nav_st_int_ran_z_gb_cal_upd.SaveToStringList(strings);
		this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.SaveToStringList(strings);
		this.gps_upd_pos.SaveToStringList(strings);
		this.gps_upd_hd.SaveToStringList(strings);
		this.gps_pos_gps_vel.SaveToStringList(strings);
		this.dws_hd_rt_s_f_cal_valid.SaveToStringList(strings);
		this.dws_hd_rt_s_f_cal_upd.SaveToStringList(strings);
		this.dws_spd_s_f_cal_valid.SaveToStringList(strings);
		this.dws_spd_s_f_cal_upd.SaveToStringList(strings);
		return;
	}

	/// <summary>
	/// Returns false for null or for any object that cannot be cast to this class. Otherwise it
	/// compares the sixteen children in declaration order and stops at the first that differs.
	/// </summary>
	public override bool Equals(object obj)
	{
		tMIVOMEX_MSG_SSB_DR_NAV_STATUS info = obj as tMIVOMEX_MSG_SSB_DR_NAV_STATUS;
		if (info == null)
			return false;
		if (!(this.nav.Equals(info.nav)))
			return false;
		if (!(this.data.Equals(info.data)))
			return false;
		if (!(this.cal_gb_cal.Equals(info.cal_gb_cal)))
			return false;
		if (!(this.gsf_cal_ssf_cal.Equals(info.gsf_cal_ssf_cal)))
			return false;
		if (!(this.nav_across_reset_pos.Equals(info.nav_across_reset_pos)))
			return false;
		if (!(this.hd.Equals(info.hd)))
			return false;
		if (!(this.gyr_sub_op_spd_sub_op.Equals(info.gyr_sub_op_spd_sub_op)))
			return false;
		if (!(this.nav_st_int_ran_z_gb_cal_upd.Equals(info.nav_st_int_ran_z_gb_cal_upd)))
			return false;
		if (!(this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.Equals(info.gbsf_cal_upd_spd_cal_upd_upd_nav_st)))
			return false;
		if (!(this.gps_upd_pos.Equals(info.gps_upd_pos)))
			return false;
		if (!(this.gps_upd_hd.Equals(info.gps_upd_hd)))
			return false;
		if (!(this.gps_pos_gps_vel.Equals(info.gps_pos_gps_vel)))
			return false;
		if (!(this.dws_hd_rt_s_f_cal_valid.Equals(info.dws_hd_rt_s_f_cal_valid)))
			return false;
		if (!(this.dws_hd_rt_s_f_cal_upd.Equals(info.dws_hd_rt_s_f_cal_upd)))
			return false;
		if (!(this.dws_spd_s_f_cal_valid.Equals(info.dws_spd_s_f_cal_valid)))
			return false;
		if (!(this.dws_spd_s_f_cal_upd.Equals(info.dws_spd_s_f_cal_upd)))
			return false;
		return true;
	}

	/// <summary>
	/// Builds a fresh list on each call, but the list holds the live child objects. Changing an
	/// entry changes this message, while adding to or removing from the list does not.
	/// </summary>
	public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
	{
		System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
		temp.Add(this.nav);
		temp.Add(this.data);
		temp.Add(this.cal_gb_cal);
		temp.Add(this.gsf_cal_ssf_cal);
		temp.Add(this.nav_across_reset_pos);
		temp.Add(this.hd);
		temp.Add(this.gyr_sub_op_spd_sub_op);
		temp.Add(this.nav_st_int_ran_z_gb_cal_upd);
		temp.Add(this.gbsf_cal_upd_spd_cal_upd_upd_nav_st);
		temp.Add(this.gps_upd_pos);
		temp.Add(this.gps_upd_hd);
		temp.Add(this.gps_pos_gps_vel);
		temp.Add(this.dws_hd_rt_s_f_cal_valid);
		temp.Add(this.dws_hd_rt_s_f_cal_upd);
		temp.Add(this.dws_spd_s_f_cal_valid);
		temp.Add(this.dws_spd_s_f_cal_upd);
		return temp;
	}

	/// <summary>
	/// Reads the children from the stream in declaration order and stops with false at the first
	/// failure. On failure the stream position and the earlier fields stay as the children left
	/// them.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if(!this.nav.LoadFromBinary(stream))
			return false;
		if(!this.data.LoadFromBinary(stream))
			return false;
		if(!this.cal_gb_cal.LoadFromBinary(stream))
			return false;
		if(!this.gsf_cal_ssf_cal.LoadFromBinary(stream))
			return false;
		if(!this.nav_across_reset_pos.LoadFromBinary(stream))
			return false;
		if(!this.hd.LoadFromBinary(stream))
			return false;
		if(!this.gyr_sub_op_spd_sub_op.LoadFromBinary(stream))
			return false;
		if(!this.nav_st_int_ran_z_gb_cal_upd.LoadFromBinary(stream))
			return false;
		if(!this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.LoadFromBinary(stream))
			return false;
		if(!this.gps_upd_pos.LoadFromBinary(stream))
			return false;
		if(!this.gps_upd_hd.LoadFromBinary(stream))
			return false;
		if(!this.gps_pos_gps_vel.LoadFromBinary(stream))
			return false;
		if(!this.dws_hd_rt_s_f_cal_valid.LoadFromBinary(stream))
			return false;
		if(!this.dws_hd_rt_s_f_cal_upd.LoadFromBinary(stream))
			return false;
		if(!this.dws_spd_s_f_cal_valid.LoadFromBinary(stream))
			return false;
		if(!this.dws_spd_s_f_cal_upd.LoadFromBinary(stream))
			return false;
		return true;
	}

	/// <summary>
	/// Writes the children in the same order LoadFromBinary reads them. The native gap bytes are
	/// not part of this path, because only the children write to the stream.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		this.nav.SaveToBinary(stream);
		this.data.SaveToBinary(stream);
		this.cal_gb_cal.SaveToBinary(stream);
		this.gsf_cal_ssf_cal.SaveToBinary(stream);
		this.nav_across_reset_pos.SaveToBinary(stream);
		this.hd.SaveToBinary(stream);
		this.gyr_sub_op_spd_sub_op.SaveToBinary(stream);
		this.nav_st_int_ran_z_gb_cal_upd.SaveToBinary(stream);
		this.gbsf_cal_upd_spd_cal_upd_upd_nav_st.SaveToBinary(stream);
		this.gps_upd_pos.SaveToBinary(stream);
		this.gps_upd_hd.SaveToBinary(stream);
		this.gps_pos_gps_vel.SaveToBinary(stream);
		this.dws_hd_rt_s_f_cal_valid.SaveToBinary(stream);
		this.dws_hd_rt_s_f_cal_upd.SaveToBinary(stream);
		this.dws_spd_s_f_cal_valid.SaveToBinary(stream);
		this.dws_spd_s_f_cal_upd.SaveToBinary(stream);
		return;
	}
}


// "GNSS SIF Store EE Header Contents"
[DataItemAttribute("GNSS SIF Store EE Header Contents", "")]
public class tMIVOMEX_MSG_SSB_SIF_NVM_HEADER_DATA : BaseDataItem
{
	/// <summary>
	/// Unlike the other classes, these fields have no initializers. They are set in the
	/// constructor, which must run before any conversion method.
	/// </summary>
	[DataItemAttribute("Offset", "BBRAM header offset")]
	public tMIVOMEX_UINT16 	offset;
	[DataItemAttribute("Package Size", "BBRAM header size")]
	public tMIVOMEX_UINT16 	pktSize;
	[DataItemAttribute("Package Data", "BBRAM data")]
	public ArrayTypeVariable<tMIVOMEX_UINT8> 	pktData;

	/// <summary>
	/// pktSize is created first and kept in a local variable. That same instance is stored in the
	/// field and given to the array, together with the capacity 600, so the array and the field
	/// refer to one object.
	/// </summary>
	public tMIVOMEX_MSG_SSB_SIF_NVM_HEADER_DATA()
	{
		this.offset = new tMIVOMEX_UINT16();
		// If the array were built before this object existed, or were given a different one, a
		// size loaded into this.pktSize would not be the object the array was built with.
		tMIVOMEX_UINT16 pktSize = new tMIVOMEX_UINT16();
		this.pktSize = pktSize;
		this.pktData = new ArrayTypeVariable<tMIVOMEX_UINT8>(600,pktSize);
	}

	/// <summary>
	/// Reads the two 16-bit values at offsets 0 and 2, then the array starting at 4. pktSize is
	/// read before pktData, so the shared size object already holds its new value when the array
	/// reads.
	/// </summary>
	public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
	{
		IntPtr native_addr_of_offset = new IntPtr(native.ToPointer());
		this.offset.FromNative(native_addr_of_offset, fullNativeSize);
		IntPtr native_addr_of_pktSize = new IntPtr((byte*)native.ToPointer() + 2);
		this.pktSize.FromNative(native_addr_of_pktSize, fullNativeSize);
		IntPtr native_addr_of_pktData = new IntPtr((byte*)native.ToPointer() + 4);
		this.pktData.FromNative(native_addr_of_pktData, fullNativeSize);
	}

	/// <summary>
	/// Writes at the same offsets as FromNative. pktSize is written from its current value, so a
	/// caller changing the array's contents should keep pktSize consistent with them.
	/// </summary>
	public override unsafe void ToNative(System.IntPtr native)
	{
		IntPtr native_addr_of_offset = new IntPtr(native.ToPointer());
		this.offset.ToNative(native_addr_of_offset);
		IntPtr native_addr_of_pktSize = new IntPtr((byte*)native.ToPointer() + 2);
		this.pktSize.ToNative(native_addr_of_pktSize);
		IntPtr native_addr_of_pktData = new IntPtr((byte*)native.ToPointer() + 4);
		this.pktData.ToNative(native_addr_of_pktData);
	}

	/// <summary>
	/// Trace of the value: 2 bytes for offset, 2 for pktSize and a fixed 600 bytes for the array,
	/// so 2 + 2 + 600 = 604. That holds whatever pktSize currently says, because the native block
	/// reserves the full capacity.
	/// </summary>
	public override int GetNativeSize()
	{
		return 604;
	}

	/// <summary>
	/// Loads pktSize before pktData, matching the native order. A failure in offset or pktSize
	/// returns before the array is touched.
	/// </summary>
	public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
	{
		if(!this.offset.LoadFromStringList(strings, ref index))
			return false;
		if(!this.pktSize.LoadFromStringList(strings, ref index))
			return false;
		if(!this.pktData.LoadFromStringList(strings, ref index))
			return false;
		return true;
	}

	/// <summary>
	/// Saves in the order LoadFromStringList expects. The size goes out before the array data it
	/// travels with.
	/// </summary>
	public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
	{
		this.offset.SaveToStringList(strings);
		this.pktSize.SaveToStringList(strings);
		this.pktData.SaveToStringList(strings);
		return;
	}

	/// <summary>
	/// Compares offset, then pktSize, then the array, and returns false on the first mismatch or
	/// when obj is not this type.
	/// </summary>
	public override bool Equals(object obj)
	{
		tMIVOMEX_MSG_SSB_SIF_NVM_HEADER_DATA info = obj as tMIVOMEX_MSG_SSB_SIF_NVM_HEADER_DATA;
		if (info == null)
			return false;
		if (!(this.offset.Equals(info.offset)))
			return false;
		if (!(this.pktSize.Equals(info.pktSize)))
			return false;
		if (!(this.pktData.Equals(info.pktData)))
			return false;
		return true;
	}

	/// <summary>
	/// Returns the live children. pktSize appears here as its own entry even though the array holds
	/// the same instance.
	/// </summary>
	public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
	{
		System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
		temp.Add(this.offset);
		temp.Add(this.pktSize);
		temp.Add(this.pktData);
		return temp;
	}

	/// <summary>
	/// As with the other load paths, pktSize is read from the stream before pktData, and the first
	/// failing child ends the load with false.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if(!this.offset.LoadFromBinary(stream))
			return false;
		if(!this.pktSize.LoadFromBinary(stream))
			return false;
		if(!this.pktData.LoadFromBinary(stream))
			return false;
		return true;
	}

	/// <summary>
	/// Writes offset, pktSize and pktData in the order LoadFromBinary reads them back.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		this.offset.SaveToBinary(stream);
		this.pktSize.SaveToBinary(stream);
		this.pktData.SaveToBinary(stream);
		return;
	}
}


// "Software Version Request"
[DataItemAttribute("Software Version Request", "")]
public class tMIVOMEX_MSG_SSB_POLL_SW_VERSION : BaseDataItem
{
	/// <summary>
	/// The attribute marks this byte as ignored. It is still carried through every conversion, so
	/// the request always has a one-byte body.
	/// </summary>
	[DataItemAttribute("Control", "ignored")]
	public tMIVOMEX_UINT8 	reserved = new tMIVOMEX_UINT8();

	public tMIVOMEX_MSG_SSB_POLL_SW_VERSION()
	{
		
	}

	/// <summary>
	/// The single field starts at the base address, so no offset is added.
	/// </summary>
	public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
	{
		IntPtr native_addr_of_reserved = new IntPtr(native.ToPointer());
		this.reserved.FromNative(native_addr_of_reserved, fullNativeSize);
	}

	public override unsafe void ToNative(System.IntPtr native)
	{
		IntPtr native_addr_of_reserved = new IntPtr(native.ToPointer());
		this.reserved.ToNative(native_addr_of_reserved);
	}

	/// <summary>
	/// One byte, matching the single byte field read and written at offset 0.
	/// </summary>
	public override int GetNativeSize()
	{
		return 1;
	}

	/// <summary>
	/// Returns the child's result directly in effect: false if the one field fails to load, true
	/// otherwise.
	/// </summary>
	public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, ref int index)
	{
		if(!this.reserved.LoadFromStringList(strings, ref index))
			return false;
		return true;
	}

	public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
	{
		this.reserved.SaveToStringList(strings);
		return;
	}

	/// <summary>
	/// Two requests are equal when their single byte matches. Null or another type gives false.
	/// </summary>
	public override bool Equals(object obj)
	{
		tMIVOMEX_MSG_SSB_POLL_SW_VERSION info = obj as tMIVOMEX_MSG_SSB_POLL_SW_VERSION;
		if (info == null)
			return false;
		if (!(this.reserved.Equals(info.reserved)))
			return false;
		return true;
	}

	/// <summary>
	/// A new one-element list holding the live field object.
	/// </summary>
	public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
	{
		System.Collections.Generic.List<BaseDataItem> temp = new System.Collections.Generic.List<BaseDataItem>();
		temp.Add(this.reserved);
		return temp;
	}

	/// <summary>
	/// Reads the one byte and passes a failure back as false.
	/// </summary>
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if(!this.reserved.LoadFromBinary(stream))
			return false;
		return true;
	}

	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		this.reserved.SaveToBinary(stream);
		return;
	}
}


}
