/*
 * Converts a record of position, altitude, uncertainties and time between a 32-byte native buffer,
 * a string list, a binary stream and a list of child items. The thirteen fields sit back to back
 * at offsets 0 through 30, each on a multiple of its own size, so the native form has no gaps.
 * Every member walks the fields in declaration order, and this shared order is what lets each load
 * method read what the matching save method wrote. Per the field attributes, position is stored as
 * scaled integers and time as a week number plus seconds.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
[DataItemAttribute("","")]
public class tMIVOMEX_MSG_SSB_USER_INPUT : BaseDataItem
{
/// <summary>
/// Values are degrees times 1e7, so a stored 374221234 means 37.4221234 degrees. The Int32 range
/// reaches about ±214.7 degrees, which covers ±90 for latitude and ±180 for longitude.
/// </summary>
[DataItemAttribute("", "degrees, scale = 1e7")]
public tMIVOMEX_INT32 latitude = new tMIVOMEX_INT32();
[DataItemAttribute("", "degrees, scale = 1e7")]
public tMIVOMEX_INT32 longitude = new tMIVOMEX_INT32();
/// <summary>
/// Altitude is an Int16 in meters, so values outside -32768 to 32767 cannot be stored.
/// </summary>
[DataItemAttribute("", "meters")]
public tMIVOMEX_INT16 altitude = new tMIVOMEX_INT16();
[DataItemAttribute("", "Bit Mapped validity field")]
public tMIVOMEX_UINT16 validityMask = new tMIVOMEX_UINT16();
[DataItemAttribute("", "Position uncertainty, TBD")]
public tMIVOMEX_UINT16 pos_uncert1 = new tMIVOMEX_UINT16();
[DataItemAttribute("", "Position uncertainty, TBD")]
public tMIVOMEX_UINT16 pos_uncert2 = new tMIVOMEX_UINT16();
[DataItemAttribute("", "Position uncertainty, TBD")]
public tMIVOMEX_UINT16 pos_uncert3 = new tMIVOMEX_UINT16();
[DataItemAttribute("", "Week number")]
public tMIVOMEX_UINT16 week = new tMIVOMEX_UINT16();
[DataItemAttribute("", "Time of week (UTC), seconds")]
public tMIVOMEX_UINT32 time_of_week = new tMIVOMEX_UINT32();
[DataItemAttribute("", "Time uncertainty, TBD")]
public tMIVOMEX_UINT32 time_uncertainty = new tMIVOMEX_UINT32();
	/// <summary>
	/// mode, spare1 and spare2 fill bytes 28 to 31. They are serialized like every other field even
	/// though they carry no attribute.
	/// </summary>
	public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
	public tMIVOMEX_UINT8 spare1 = new tMIVOMEX_UINT8();
	public tMIVOMEX_UINT16 spare2 = new tMIVOMEX_UINT16();	
    public tMIVOMEX_MSG_SSB_USER_INPUT()
		:base()
	{
	}
	/// <summary>
	/// Each field is read from a fixed offset equal to the summed sizes of the fields before it.
	/// For example, week is at 4+4+2+2+2+2+2 = 18.
	/// </summary>
	public override unsafe void FromNative(IntPtr native, int fullNativeSize)
	{
	
			latitude.FromNative(new IntPtr((void*)native), fullNativeSize);

			longitude.FromNative(new IntPtr((byte*)(native.ToPointer()) + 4), fullNativeSize);

			altitude.FromNative(new IntPtr((byte*)(native.ToPointer()) + 8), fullNativeSize);

			validityMask.FromNative(new IntPtr((byte*)(native.ToPointer()) + 10), fullNativeSize);

			pos_uncert1.FromNative(new IntPtr((byte*)(native.ToPointer()) + 12), fullNativeSize);

			pos_uncert2.FromNative(new IntPtr((byte*)(native.ToPointer()) + 14), fullNativeSize);

			pos_uncert3.FromNative(new IntPtr((byte*)(native.ToPointer()) + 16), fullNativeSize);

			week.FromNative(new IntPtr((byte*)(native.ToPointer()) + 18), fullNativeSize);

			time_of_week.FromNative(new IntPtr((byte*)(native.ToPointer()) + 20), fullNativeSize);

			time_uncertainty.FromNative(new IntPtr((byte*)(native.ToPointer()) + 24), fullNativeSize);

			// mode and spare1 are single bytes at 28 and 29, which puts the 16-bit spare2 back on
			// an even offset at 30.
			mode.FromNative(new IntPtr((byte*)(native.ToPointer()) + 28), fullNativeSize);

			spare1.FromNative(new IntPtr((byte*)(native.ToPointer()) + 29), fullNativeSize);

			spare2.FromNative(new IntPtr((byte*)(native.ToPointer()) + 30), fullNativeSize);


	}
	/// <summary>
	/// Uses the same offsets as FromNative. A change to any offset must be made in both methods and
	/// reflected in GetNativeSize.
	/// </summary>
	public override unsafe void ToNative(IntPtr native)
	{
	
			latitude.ToNative(new IntPtr((void*)native));

			longitude.ToNative(new IntPtr((byte*)(native.ToPointer()) + 4));

			altitude.ToNative(new IntPtr((byte*)(native.ToPointer()) + 8));

			validityMask.ToNative(new IntPtr((byte*)(native.ToPointer()) + 10));

			pos_uncert1.ToNative(new IntPtr((byte*)(native.ToPointer()) + 12));

			pos_uncert2.ToNative(new IntPtr((byte*)(native.ToPointer()) + 14));

			pos_uncert3.ToNative(new IntPtr((byte*)(native.ToPointer()) + 16));

			week.ToNative(new IntPtr((byte*)(native.ToPointer()) + 18));

			time_of_week.ToNative(new IntPtr((byte*)(native.ToPointer()) + 20));

			time_uncertainty.ToNative(new IntPtr((byte*)(native.ToPointer()) + 24));

			mode.ToNative(new IntPtr((byte*)(native.ToPointer()) + 28));

			spare1.ToNative(new IntPtr((byte*)(native.ToPointer()) + 29));

			spare2.ToNative(new IntPtr((byte*)(native.ToPointer()) + 30));


	}
	/// <summary>
	/// The size is 4+4+2+2+2+2+2+2+4+4+1+1+2 = 32, which is exactly where spare2 ends (offset 30
	/// plus 2 bytes).
	/// </summary>
	public override int GetNativeSize()
	{
		return (sizeof(System.Int32) +
	       sizeof(System.Int32) +
	       sizeof(System.Int16) +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt32) +
	       sizeof(System.UInt32) +
	       sizeof(System.Byte) +
	       sizeof(System.Byte) +
	       sizeof(System.UInt16));
	}
	/// <summary>
	/// The same index pointer passes through all thirteen children in field order. The method
	/// returns false at the first child that fails and leaves the later fields unread.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
	{
		if (latitude.LoadFromStringList(strings, index) == false)
			return false;
		if (longitude.LoadFromStringList(strings, index) == false)
			return false;
		if (altitude.LoadFromStringList(strings, index) == false)
			return false;
		if (validityMask.LoadFromStringList(strings, index) == false)
			return false;
		if (pos_uncert1.LoadFromStringList(strings, index) == false)
			return false;
		if (pos_uncert2.LoadFromStringList(strings, index) == false)
			return false;
		if (pos_uncert3.LoadFromStringList(strings, index) == false)
			return false;
		if (week.LoadFromStringList(strings, index) == false)
			return false;
		if (time_of_week.LoadFromStringList(strings, index) == false)
			return false;
		if (time_uncertainty.LoadFromStringList(strings, index) == false)
			return false;
		if (mode.LoadFromStringList(strings, index) == false)
			return false;
		if (spare1.LoadFromStringList(strings, index) == false)
			return false;
		if (spare2.LoadFromStringList(strings, index) == false)
			return false;
		return true;
	}
	/// <summary>
	/// Appends the fields in the order LoadFromStringList expects, so a saved list can be loaded
	/// back from the same starting index.
	/// </summary>
	public override void SaveToStringList(IList<string> strings)
	{
		latitude.SaveToStringList(strings);
		longitude.SaveToStringList(strings);
		altitude.SaveToStringList(strings);
		validityMask.SaveToStringList(strings);
		pos_uncert1.SaveToStringList(strings);
		pos_uncert2.SaveToStringList(strings);
		pos_uncert3.SaveToStringList(strings);
		week.SaveToStringList(strings);
		time_of_week.SaveToStringList(strings);
		time_uncertainty.SaveToStringList(strings);
		mode.SaveToStringList(strings);
		spare1.SaveToStringList(strings);
		spare2.SaveToStringList(strings);
	}
	/// <summary>
	/// Returns false for null or any object not of this type. Otherwise it compares field by field
	/// and stops at the first difference.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(Object obj)
	{
		tMIVOMEX_MSG_SSB_USER_INPUT iObj = obj as tMIVOMEX_MSG_SSB_USER_INPUT;
		if(iObj == null)
			return false;
		if(latitude.Equals(iObj.latitude) == false)
			return false;
		if(longitude.Equals(iObj.longitude) == false)
			return false;
		if(altitude.Equals(iObj.altitude) == false)
			return false;
		if(validityMask.Equals(iObj.validityMask) == false)
			return false;
		if(pos_uncert1.Equals(iObj.pos_uncert1) == false)
			return false;
		if(pos_uncert2.Equals(iObj.pos_uncert2) == false)
			return false;
		if(pos_uncert3.Equals(iObj.pos_uncert3) == false)
			return false;
		if(week.Equals(iObj.week) == false)
			return false;
		if(time_of_week.Equals(iObj.time_of_week) == false)
			return false;
		if(time_uncertainty.Equals(iObj.time_uncertainty) == false)
			return false;
		if(mode.Equals(iObj.mode) == false)
			return false;
		if(spare1.Equals(iObj.spare1) == false)
			return false;
		if(spare2.Equals(iObj.spare2) == false)
			return false;
		return true;
	}
		/// <summary>
		/// Builds a new list on every call, holding the field objects themselves in the same order
		/// the serialization methods use.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(latitude);
			items.Add(longitude);
			items.Add(altitude);
			items.Add(validityMask);
			items.Add(pos_uncert1);
			items.Add(pos_uncert2);
			items.Add(pos_uncert3);
			items.Add(week);
			items.Add(time_of_week);
			items.Add(time_uncertainty);
			items.Add(mode);
			items.Add(spare1);
			items.Add(spare2);
			return items;
		}

	/// <summary>
	/// Reads the fields in the order SaveToBinary writes them and returns false at the first child
	/// that fails.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if (latitude.LoadFromBinary(stream) == false)
			return false;
		if (longitude.LoadFromBinary(stream) == false)
			return false;
		if (altitude.LoadFromBinary(stream) == false)
			return false;
		if (validityMask.LoadFromBinary(stream) == false)
			return false;
		if (pos_uncert1.LoadFromBinary(stream) == false)
			return false;
		if (pos_uncert2.LoadFromBinary(stream) == false)
			return false;
		if (pos_uncert3.LoadFromBinary(stream) == false)
			return false;
		if (week.LoadFromBinary(stream) == false)
			return false;
		if (time_of_week.LoadFromBinary(stream) == false)
			return false;
		if (time_uncertainty.LoadFromBinary(stream) == false)
			return false;
		if (mode.LoadFromBinary(stream) == false)
			return false;
		if (spare1.LoadFromBinary(stream) == false)
			return false;
		if (spare2.LoadFromBinary(stream) == false)
			return false;
		return true;
	}
	/// <summary>
	/// Writes all thirteen fields without adding any separator or count, so reading them back
	/// depends only on field order and each child's own format.
	/// </summary>
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		latitude.SaveToBinary(stream);
		longitude.SaveToBinary(stream);
		altitude.SaveToBinary(stream);
		validityMask.SaveToBinary(stream);
		pos_uncert1.SaveToBinary(stream);
		pos_uncert2.SaveToBinary(stream);
		pos_uncert3.SaveToBinary(stream);
		week.SaveToBinary(stream);
		time_of_week.SaveToBinary(stream);
		time_uncertainty.SaveToBinary(stream);
		mode.SaveToBinary(stream);
		spare1.SaveToBinary(stream);
		spare2.SaveToBinary(stream);
	}
}

}
