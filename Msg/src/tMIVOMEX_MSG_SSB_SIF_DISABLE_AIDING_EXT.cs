/*
 * Converts an extended disable-aiding message: a one-byte nav_system, an embedded ssbMsg message
 * and a one-byte reserved field, packed into 4 native bytes at offsets 0, 1 and 3. Every member
 * handles the three children in that order, so strings and binary data are read back in the order
 * they were saved. The embedded message is handled through its own members, so its internal layout
 * is left to that type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
/// <summary>
/// MID_EE_INPUT EE_STATE_CONTROL
/// </summary>
[DataItemAttribute("MID_EE_INPUT EE_STATE_CONTROL","")]
public class tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT : BaseDataItem
{
[DataItemAttribute("NAV_SYS", "")]
	public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
	public tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING ssbMsg = new tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING();
[DataItemAttribute("Reserved", "")]
	public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();	
    public tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT()
		:base()
	{
	}
	public override unsafe void FromNative(IntPtr native, int fullNativeSize)
	{
	
			nav_system.FromNative(new IntPtr((void*)native), fullNativeSize);

			// ssbMsg starts right after the single nav_system byte, at the odd offset 1, with no
			// alignment gap.
			ssbMsg.FromNative(new IntPtr((byte*)(native.ToPointer()) + 1), fullNativeSize);

			// Offset 3 assumes ssbMsg takes exactly 2 native bytes. If that type's native size
			// changes, this offset, the matching offset in ToNative and the literal 2 in
			// GetNativeSize must all change together.
			reserved.FromNative(new IntPtr((byte*)(native.ToPointer()) + 3), fullNativeSize);


	}
	public override unsafe void ToNative(IntPtr native)
	{
	
			nav_system.ToNative(new IntPtr((void*)native));

			ssbMsg.ToNative(new IntPtr((byte*)(native.ToPointer()) + 1));

			reserved.ToNative(new IntPtr((byte*)(native.ToPointer()) + 3));


	}
	/// <summary>
	/// The size is 1 + 2 + 1 = 4. The literal 2 stands for ssbMsg's native size, which is not
	/// obtained by calling its GetNativeSize.
	/// </summary>
	public override int GetNativeSize()
	{
		return (sizeof(System.Byte) +
	       2 +
	       sizeof(System.Byte));
	}
	/// <summary>
	/// One index pointer is shared across the children, so ssbMsg reads its own strings between the
	/// two single bytes. The method returns false at the first failure.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
	{
		if (nav_system.LoadFromStringList(strings, index) == false)
			return false;
		if (ssbMsg.LoadFromStringList(strings, index) == false)
			return false;
		if (reserved.LoadFromStringList(strings, index) == false)
			return false;
		return true;
	}
	public override void SaveToStringList(IList<string> strings)
	{
		nav_system.SaveToStringList(strings);
		ssbMsg.SaveToStringList(strings);
		reserved.SaveToStringList(strings);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(Object obj)
	{
		tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT iObj = obj as tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT;
		if(iObj == null)
			return false;
		if(nav_system.Equals(iObj.nav_system) == false)
			return false;
		if(ssbMsg.Equals(iObj.ssbMsg) == false)
			return false;
		if(reserved.Equals(iObj.reserved) == false)
			return false;
		return true;
	}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(nav_system);
			items.Add(ssbMsg);
			items.Add(reserved);
			return items;
		}

	[return: MarshalAs(UnmanagedType.U1)]
	public override bool LoadFromBinary(BinaryReaderWriter stream)
	{
		if (nav_system.LoadFromBinary(stream) == false)
			return false;
		if (ssbMsg.LoadFromBinary(stream) == false)
			return false;
		if (reserved.LoadFromBinary(stream) == false)
			return false;
		return true;
	}
	public override void SaveToBinary(BinaryReaderWriter stream)
	{
		nav_system.SaveToBinary(stream);
		ssbMsg.SaveToBinary(stream);
		reserved.SaveToBinary(stream);
	}
}

}
