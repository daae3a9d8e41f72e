/*
 * Defines two message records, each copying a fixed native byte layout to and from typed field
 * objects, and converting to and from string lists and binary streams. Every method visits the
 * fields in declaration order. String and binary loads stop at the first field that fails, and
 * fields already loaded keep their new values. Native offsets are written out by hand and do not
 * follow from field order, while string and binary positions come only from the call sequence. The
 * navigation record reports 36 native bytes and the tracker record reports one.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
/// <summary>
/// Navigation record of sixteen numeric fields. Its native offsets run 0 to 33 by field width: two
/// bytes for each 16-bit field, four for each 32-bit field, one for each 8-bit field.
/// </summary>
[DataItemAttribute("Navigation Subsystem", "")]
public class tMIVOMEX_MSG_SSB_DR_NAV_SUBSYS : BaseDataItem
{
[DataItemAttribute("GPS Heading Rate", "")]
public tMIVOMEX_INT16 gps_hd_rte = new tMIVOMEX_INT16();

[DataItemAttribute("GPS Heading Rate Error", "")]
public tMIVOMEX_UINT16 gps_hd_rte_e = new tMIVOMEX_UINT16();

[DataItemAttribute("GPS Heading", "")]
public tMIVOMEX_UINT16 gps_hd = new tMIVOMEX_UINT16();

[DataItemAttribute("GPS Heading Error", "")]
public tMIVOMEX_UINT16 gps_hd_e = new tMIVOMEX_UINT16();

[DataItemAttribute("GPS Speed", "")]
public tMIVOMEX_UINT16 gps_spd = new tMIVOMEX_UINT16();

[DataItemAttribute("GPS Speed Error", "")]
public tMIVOMEX_UINT16 gps_spd_e = new tMIVOMEX_UINT16();

[DataItemAttribute("GPS Position Error", "")]
public tMIVOMEX_UINT32 gps_pos_e = new tMIVOMEX_UINT32();

[DataItemAttribute("DR Heading Rate", "")]
public tMIVOMEX_INT16 dr_hd_rte = new tMIVOMEX_INT16();

[DataItemAttribute("DR Heading Rate Error", "")]
public tMIVOMEX_UINT16 dr_hd_rte_e = new tMIVOMEX_UINT16();

[DataItemAttribute("DR Heading", "")]
public tMIVOMEX_UINT16 dr_hd = new tMIVOMEX_UINT16();

[DataItemAttribute("DR Heading Error", "")]
public tMIVOMEX_UINT16 dr_hd_e = new tMIVOMEX_UINT16();

[DataItemAttribute("DR Speed", "")]
public tMIVOMEX_UINT16 dr_spd = new tMIVOMEX_UINT16();

[DataItemAttribute("DR Speed Error", "")]
public tMIVOMEX_UINT16 dr_spd_e = new tMIVOMEX_UINT16();

[DataItemAttribute("DR Position Error", "")]
public tMIVOMEX_UINT32 dr_pos_e = new tMIVOMEX_UINT32();

/// <summary>
/// One byte at native offset 32, read and written before the reserved byte at 33.
/// </summary>
[DataItemAttribute("", "Percentage of DR Sensor calibration")]
public tMIVOMEX_UINT8 dr_cal_percent = new tMIVOMEX_UINT8();

/// <summary>
/// Treated like every other field: copied, saved, loaded, compared and listed, so its value takes
/// part in equality.
/// </summary>
public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

public tMIVOMEX_MSG_SSB_DR_NAV_SUBSYS()
{
}

/// <summary>
/// Each field reads from the base pointer plus its own offset. Every field receives the full record
/// size unchanged, not its own width.
/// </summary>
public unsafe override void FromNative(IntPtr native, int fullNativeSize)
{
	// Offset 0 needs no addition; the first field starts at the base address.
	IntPtr current = new IntPtr(native.ToPointer());
	gps_hd_rte.FromNative(current, fullNativeSize);

	IntPtr nativeAddressAt2 = new IntPtr(native.ToPointer()) + 2;
	gps_hd_rte_e.FromNative(nativeAddressAt2, fullNativeSize);

	IntPtr nativeAddressAt4 = new IntPtr(native.ToPointer()) + 4;
	gps_hd.FromNative(nativeAddressAt4, fullNativeSize);

	IntPtr nativeAddressAt6 = new IntPtr(native.ToPointer()) + 6;
	gps_hd_e.FromNative(nativeAddressAt6, fullNativeSize);

	IntPtr nativeAddressAt8 = new IntPtr(native.ToPointer()) + 8;
	gps_spd.FromNative(nativeAddressAt8, fullNativeSize);

	IntPtr nativeAddressAt10 = new IntPtr(native.ToPointer()) + 10;
	gps_spd_e.FromNative(nativeAddressAt10, fullNativeSize);

	IntPtr nativeAddressAt12 = new IntPtr(native.ToPointer()) + 12;
	// This 32-bit field takes bytes 12 to 15, so the next field starts at 16 rather than 14.
	gps_pos_e.FromNative(nativeAddressAt12, fullNativeSize);

	IntPtr nativeAddressAt16 = new IntPtr(native.ToPointer()) + 16;
	dr_hd_rte.FromNative(nativeAddressAt16, fullNativeSize);

	IntPtr nativeAddressAt18 = new IntPtr(native.ToPointer()) + 18;
	dr_hd_rte_e.FromNative(nativeAddressAt18, fullNativeSize);

	IntPtr nativeAddressAt20 = new IntPtr(native.ToPointer()) + 20;
	dr_hd.FromNative(nativeAddressAt20, fullNativeSize);

	IntPtr nativeAddressAt22 = new IntPtr(native.ToPointer()) + 22;
	dr_hd_e.FromNative(nativeAddressAt22, fullNativeSize);

	IntPtr nativeAddressAt24 = new IntPtr(native.ToPointer()) + 24;
	dr_spd.FromNative(nativeAddressAt24, fullNativeSize);

	IntPtr nativeAddressAt26 = new IntPtr(native.ToPointer()) + 26;
	dr_spd_e.FromNative(nativeAddressAt26, fullNativeSize);

	IntPtr nativeAddressAt28 = new IntPtr(native.ToPointer()) + 28;
	// Second 32-bit field, covering bytes 28 to 31, which puts the two single-byte fields at 32
	// and 33.
	dr_pos_e.FromNative(nativeAddressAt28, fullNativeSize);

	IntPtr nativeAddressAt32 = new IntPtr(native.ToPointer()) + 32;
	dr_cal_percent.FromNative(nativeAddressAt32, fullNativeSize);

	IntPtr nativeAddressAt33 = new IntPtr(native.ToPointer()) + 33;
	// The last field ends at byte 34, so bytes 34 and 35 of the reported size are read by no
	// field.
	reserved.FromNative(nativeAddressAt33, fullNativeSize);
}

/// <summary>
/// Uses the same offsets as FromNative, so a buffer written here reads back field for field. If one
/// field's width or position changes, both methods and GetNativeSize must change together.
/// </summary>
public unsafe override void ToNative(IntPtr native)
{
	IntPtr nativeAddress = new IntPtr(native.ToPointer());
	gps_hd_rte.ToNative(nativeAddress);

	IntPtr nativeAddressAt2 = new IntPtr(native.ToPointer()) + 2;
	gps_hd_rte_e.ToNative(nativeAddressAt2);

	IntPtr nativeAddressAt4 = new IntPtr(native.ToPointer()) + 4;
	gps_hd.ToNative(nativeAddressAt4);

	IntPtr nativeAddressAt6 = new IntPtr(native.ToPointer()) + 6;
	gps_hd_e.ToNative(nativeAddressAt6);

	IntPtr nativeAddressAt8 = new IntPtr(native.ToPointer()) + 8;
	gps_spd.ToNative(nativeAddressAt8);

	IntPtr nativeAddressAt10 = new IntPtr(native.ToPointer()) + 10;
	gps_spd_e.ToNative(nativeAddressAt10);

	IntPtr nativeAddressAt12 = new IntPtr(native.ToPointer()) + 12;
	gps_pos_e.ToNative(nativeAddressAt12);

	IntPtr nativeAddressAt16 = new IntPtr(native.ToPointer()) + 16;
	dr_hd_rte.ToNative(nativeAddressAt16);

	IntPtr nativeAddressAt18 = new IntPtr(native.ToPointer()) + 18;
	dr_hd_rte_e.ToNative(nativeAddressAt18);

	IntPtr nativeAddressAt20 = new IntPtr(native.ToPointer()) + 20;
	dr_hd.ToNative(nativeAddressAt20);

	IntPtr nativeAddressAt22 = new IntPtr(native.ToPointer()) + 22;
	dr_hd_e.ToNative(nativeAddressAt22);

	IntPtr nativeAddressAt24 = new IntPtr(native.ToPointer()) + 24;
	dr_spd.ToNative(nativeAddressAt24);

	IntPtr nativeAddressAt26 = new IntPtr(native.ToPointer()) + 26;
	dr_spd_e.ToNative(nativeAddressAt26);

	IntPtr nativeAddressAt28 = new IntPtr(native.ToPointer()) + 28;
	dr_pos_e.ToNative(nativeAddressAt28);

	IntPtr nativeAddressAt32 = new IntPtr(native.ToPointer()) + 32;
	dr_cal_percent.ToNative(nativeAddressAt32);

	IntPtr nativeAddressAt33 = new IntPtr(native.ToPointer()) + 33;
	// Bytes 34 and 35 are left untouched. Whatever the caller's buffer held there stays.
	reserved.ToNative(nativeAddressAt33);
}

public override int GetNativeSize()
{
	// Fixed at 36, two more than the 34 bytes that the fields span (16 + 16 + 1 + 1). Callers
	// sizing a buffer from this value get room for both trailing bytes.
	int size = 36;
	return size;
}

[return: MarshalAs(UnmanagedType.U1)]
public unsafe override bool LoadFromStringList(IList<string> strings, int * index)
{
	if (!gps_hd_rte.LoadFromStringList(strings, index))
	{
		// Returning here leaves the remaining fields with their earlier values. The index stays
		// wherever the failed field left it.
		return false;
	}
	if (!gps_hd_rte_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!gps_hd.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!gps_hd_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!gps_spd.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!gps_spd_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!gps_pos_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_hd_rte.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_hd_rte_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_hd.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_hd_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_spd.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_spd_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_pos_e.LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!dr_cal_percent.LoadFromStringList(strings, index))
	{
		return false;
	}
	// The last field's result becomes the result of the whole load, so success means all sixteen
	// fields loaded.
	return reserved.LoadFromStringList(strings, index);
}

public override void SaveToStringList(IList<string> strings)
{
	gps_hd_rte.SaveToStringList(strings);
	gps_hd_rte_e.SaveToStringList(strings);
	gps_hd.SaveToStringList(strings);
	gps_hd_e.SaveToStringList(strings);
	gps_spd.SaveToStringList(strings);
	gps_spd_e.SaveToStringList(strings);
	gps_pos_e.SaveToStringList(strings);
	dr_hd_rte.SaveToStringList(strings);
	dr_hd_rte_e.SaveToStringList(strings);
	dr_hd.SaveToStringList(strings);
	dr_hd_e.SaveToStringList(strings);
	dr_spd.SaveToStringList(strings);
	dr_spd_e.SaveToStringList(strings);
	dr_pos_e.SaveToStringList(strings);
	dr_cal_percent.SaveToStringList(strings);
	reserved.SaveToStringList(strings);
}

[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(object obj)
{
	tMIVOMEX_MSG_SSB_DR_NAV_SUBSYS compareObj = obj as tMIVOMEX_MSG_SSB_DR_NAV_SUBSYS;
	if (compareObj == null)
	{
		return false;
	}
	// Comparison stops at the first differing field. The remaining fields are not examined.
	if (!gps_hd_rte.Equals(compareObj.gps_hd_rte))
	{
		return false;
	}
	if (!gps_hd_rte_e.Equals(compareObj.gps_hd_rte_e))
	{
		return false;
	}
	if (!gps_hd.Equals(compareObj.gps_hd))
	{
		return false;
	}
	if (!gps_hd_e.Equals(compareObj.gps_hd_e))
	{
		return false;
	}
	if (!gps_spd.Equals(compareObj.gps_spd))
	{
		return false;
	}
	if (!gps_spd_e.Equals(compareObj.gps_spd_e))
	{
		return false;
	}
	if (!gps_pos_e.Equals(compareObj.gps_pos_e))
	{
		return false;
	}
	if (!dr_hd_rte.Equals(compareObj.dr_hd_rte))
	{
		return false;
	}
	if (!dr_hd_rte_e.Equals(compareObj.dr_hd_rte_e))
	{
		return false;
	}
	if (!dr_hd.Equals(compareObj.dr_hd))
	{
		return false;
	}
	if (!dr_hd_e.Equals(compareObj.dr_hd_e))
	{
		return false;
	}
	if (!dr_spd.Equals(compareObj.dr_spd))
	{
		return false;
	}
	if (!dr_spd_e.Equals(compareObj.dr_spd_e))
	{
		return false;
	}
	if (!dr_pos_e.Equals(compareObj.dr_pos_e))
	{
		return false;
	}
	if (!dr_cal_percent.Equals(compareObj.dr_cal_percent))
	{
		return false;
	}
	return reserved.Equals(compareObj.reserved);
}

public override IList<BaseDataItem> GetChildItems()
{
	List<BaseDataItem> list = new List<BaseDataItem>();
	list.Add(gps_hd_rte);
	list.Add(gps_hd_rte_e);
	list.Add(gps_hd);
	list.Add(gps_hd_e);
	list.Add(gps_spd);
	list.Add(gps_spd_e);
	list.Add(gps_pos_e);
	list.Add(dr_hd_rte);
	list.Add(dr_hd_rte_e);
	list.Add(dr_hd);
	list.Add(dr_hd_e);
	list.Add(dr_spd);
	list.Add(dr_spd_e);
	list.Add(dr_pos_e);
	list.Add(dr_cal_percent);
	list.Add(reserved);
	return list;
}

[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	if (!gps_hd_rte.LoadFromBinary(stream))
	{
		// Fields read before the failure stay updated, and the stream position depends on how far
		// the failing field read.
		return false;
	}
	if (!gps_hd_rte_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!gps_hd.LoadFromBinary(stream))
	{
		return false;
	}
	if (!gps_hd_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!gps_spd.LoadFromBinary(stream))
	{
		return false;
	}
	if (!gps_spd_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!gps_pos_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_hd_rte.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_hd_rte_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_hd.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_hd_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_spd.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_spd_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_pos_e.LoadFromBinary(stream))
	{
		return false;
	}
	if (!dr_cal_percent.LoadFromBinary(stream))
	{
		return false;
	}
	// Result of the final field decides success once the other fifteen have loaded.
	return reserved.LoadFromBinary(stream);
}

public override void SaveToBinary(BinaryReaderWriter stream)
{
	gps_hd_rte.SaveToBinary(stream);
	gps_hd_rte_e.SaveToBinary(stream);
	gps_hd.SaveToBinary(stream);
	gps_hd_e.SaveToBinary(stream);
	gps_spd.SaveToBinary(stream);
	gps_spd_e.SaveToBinary(stream);
	gps_pos_e.SaveToBinary(stream);
	dr_hd_rte.SaveToBinary(stream);
	dr_hd_rte_e.SaveToBinary(stream);
	dr_hd.SaveToBinary(stream);
	dr_hd_e.SaveToBinary(stream);
	dr_spd.SaveToBinary(stream);
	dr_spd_e.SaveToBinary(stream);
	dr_pos_e.SaveToBinary(stream);
	dr_cal_percent.SaveToBinary(stream);
	reserved.SaveToBinary(stream);
}
}
/// <summary>
/// Single-field record whose native form is the one byte holding ack_result.
/// </summary>
[DataItemAttribute("TrackerConfig Response", "")]
public class tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD : BaseDataItem
{
[DataItemAttribute("", "0=success, otherwise a failure")]
public tMIVOMEX_UINT8 ack_result = new tMIVOMEX_UINT8();

public tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD()
{
}

public unsafe override void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr current = new IntPtr(native.ToPointer());
	ack_result.FromNative(current, fullNativeSize);
}

public unsafe override void ToNative(IntPtr native)
{
	IntPtr nativeAddress = new IntPtr(native.ToPointer());
	ack_result.ToNative(nativeAddress);
}

public override int GetNativeSize()
{
	// Matches the single 8-bit field, with no trailing bytes.
	int size = 1;
	return size;
}

[return: MarshalAs(UnmanagedType.U1)]
public unsafe override bool LoadFromStringList(IList<string> strings, int * index)
{
	return ack_result.LoadFromStringList(strings, index);
}

public override void SaveToStringList(IList<string> strings)
{
	ack_result.SaveToStringList(strings);
}

[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(object obj)
{
	tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD compareObj = obj as tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD;
	if (compareObj == null)
	{
		return false;
	}
	return ack_result.Equals(compareObj.ack_result);
}

public override IList<BaseDataItem> GetChildItems()
{
	// A new list holding the record's own ack_result instance.
	List<BaseDataItem> list = new List<BaseDataItem>();
	list.Add(ack_result);
	return list;
}

[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	return ack_result.LoadFromBinary(stream);
}

public override void SaveToBinary(BinaryReaderWriter stream)
{
	ack_result.SaveToBinary(stream);
}
}
}
