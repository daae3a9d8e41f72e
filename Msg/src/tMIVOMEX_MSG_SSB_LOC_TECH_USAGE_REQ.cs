/*
 * Converts a three-field request between an 8-byte native buffer, a list of strings, a binary
 * stream and a list of child items. Every member visits posReqId, measGpsWeek and measGpsSeconds
 * in that order, so each format is read back in the order it was written. Native access uses the
 * fixed byte offsets 0, 2 and 4, and byte 1 is never read or written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
/// <summary>
/// Location Technology Usage Status Request
/// </summary>
[DataItemAttribute("Location Technology Usage Status Request","")]
public class tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ : BaseDataItem
{
[DataItemAttribute("POS_REQ_ID","")]
public tMIVOMEX_UINT8 posReqId = new tMIVOMEX_UINT8();
[DataItemAttribute("MEAS_GPS_WEEK","")]
public tMIVOMEX_UINT16 measGpsWeek = new tMIVOMEX_UINT16();
[DataItemAttribute("MEAS_GPS_SECONDS","")]
public tMIVOMEX_UINT32 measGpsSeconds = new tMIVOMEX_UINT32();
    public tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ()
		:base()
	{
	}
	/// <summary>
	/// Each child reads from the start of its own slot, and fullNativeSize is passed unchanged to
	/// all three.
	/// </summary>
	public override unsafe void FromNative(IntPtr native, int fullNativeSize)
	{
	
			posReqId.FromNative(new IntPtr((void*)native), fullNativeSize);

			// The offset is 2 rather than 1 because byte 1 is skipped, which keeps the 16-bit week
			// on an even offset.
			measGpsWeek.FromNative(new IntPtr((byte*)(native.ToPointer()) + 2), fullNativeSize);

			measGpsSeconds.FromNative(new IntPtr((byte*)(native.ToPointer()) + 4), fullNativeSize);


	}
	public override unsafe void ToNative(IntPtr native)
	{
	
			posReqId.ToNative(new IntPtr((void*)native));

			measGpsWeek.ToNative(new IntPtr((byte*)(native.ToPointer()) + 2));

			measGpsSeconds.ToNative(new IntPtr((byte*)(native.ToPointer()) + 4));


	}
	/// <summary>
	/// The size is 1 + 1 + 2 + 4 = 8. The literal 1 counts the skipped byte at offset 1, so the
	/// total matches the end of measGpsSeconds at offset 8.
	/// </summary>
	public override int GetNativeSize()
	{
		return (sizeof(System.Byte) +
	       1 +
	       sizeof(System.UInt16) +
	       sizeof(System.UInt32));
	}
	/// <summary>
	/// The same index pointer goes to each child in turn, so the strings must appear in field
	/// order. The method returns false at the first child that fails and does not try the later
	/// fields.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
	{
		if (posReqId.LoadFromStringList(strings, index) == false)
			return false;
		if (measGpsWeek.LoadFromStringList(strings, index) == false)
			return false;
		if (measGpsSeconds.LoadFromStringList(strings, index) == false)
			return false;
		return true;
	}
	public override void SaveToStringList(IList<string> strings)
	{
		posReqId.SaveToStringList(strings);
		measGpsWeek.SaveToStringList(strings);
		measGpsSeconds.SaveToStringList(strings);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(Object obj)
	{
		tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ iObj = obj as tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ;
		if(iObj == null)
			return false;
		if(posReqId.Equals(iObj.posReqId) == false)
			return false;
		if(measGpsWeek.Equals(iObj.measGpsWeek) == false)
			return false;
		if(measGpsSeconds.Equals(iObj.measGpsSeconds) == false)
			return false;
		return true;
	}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(posReqId);
			items.Add(measGpsWeek);
			items.Add(measGpsSeconds);
			return items;
		}

	/// <summary>
	/// Stops at the first child that fails. Nothing is read between the children here, so the gap
	/// byte of the native layout has no counterpart in the binary form.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if (posReqId.LoadFromBinary(stream) == false)
			return false;
		if (measGpsWeek.LoadFromBinary(stream) == false)
			return false;
		if (measGpsSeconds.LoadFromBinary(stream) == false)
			return false;
		return true;
	}
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		posReqId.SaveToBinary(stream);
		measGpsWeek.SaveToBinary(stream);
		measGpsSeconds.SaveToBinary(stream);
	}
}

}
