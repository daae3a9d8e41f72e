/*
 * Holds a reference position, an access-point count and a variable-length array of access-point
 * entries. The array is built around the very same count object, so every method handles nWifiAPs
 * before aps. In native memory the parts sit at offsets 0, 12 and 14 of a fixed 2064-byte block,
 * whatever the count. The response union returns this message for format value 1.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_WIFI_AST_APLIST
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("WiFi Assistance Response", "" )]
	public class tMIVOMEX_MSG_SSB_WIFI_AST_APLIST: BaseDataItem
	{
		public tRefPos pos;
		[DataItemAttribute("APListRefAlt", "" )]
		public tMIVOMEX_UINT8 nWifiAPs;
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_WIFI_AP_POS> aps;
		
		/// <summary>
		/// nWifiAPs must be created before aps because the array constructor receives that object.
		/// Built the other way round, aps would be handed a null count.
		/// </summary>
		public tMIVOMEX_MSG_SSB_WIFI_AST_APLIST(): base()  
		{
		pos = new tRefPos();
		nWifiAPs = new tMIVOMEX_UINT8();
		// The array gets 128 together with the count object, not a copy of the count's current
		// value.
		aps = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_WIFI_AP_POS>(128, nWifiAPs);
		}

		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	pos.FromNative(offsetted, fullNativeSize);
	// pos fills the first 12 bytes, the count follows at 12 and the array starts at 14. ToNative
	// uses the same offsets.
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 12));
	nWifiAPs.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 14));
	aps.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	pos.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 12));
	nWifiAPs.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 14));
	aps.ToNative(offsetted);
}

/// <summary>
/// Fixed at 2064 bytes however many entries the count names. The response union reports the same
/// size.
/// </summary>
public override int GetNativeSize()
{
	return 2064;
}

/// <summary>
/// The count is loaded before the array, so the shared count object already holds the new value
/// when aps is read. A failure stops loading and returns false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!pos.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!nWifiAPs.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!aps.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
public override void SaveToStringList(IList<string> strings)
{
	pos.SaveToStringList(strings);
	nWifiAPs.SaveToStringList(strings);
	aps.SaveToStringList(strings);
}
/// <summary>
/// The count and the array are compared separately, and both must match.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_WIFI_AST_APLIST o = obj as tMIVOMEX_MSG_SSB_WIFI_AST_APLIST;
	if ((object) o == null)
	{
	return false;
	}
	if (!pos.Equals(o.pos))
	{
		return false;
	}
	if (!nWifiAPs.Equals(o.nWifiAPs))
	{
		return false;
	}
	if (!aps.Equals(o.aps))
	{
		return false;
	}
	return true;
}
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(pos);
	children.Add(nWifiAPs);
	children.Add(aps);
	return children;
}
/// <summary>
/// Same order as the string loader: count before array, so the shared count holds the loaded value
/// when aps reads from the stream.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	if (!pos.LoadFromBinary(stream))
	{
		return false;
	}
	if (!nWifiAPs.LoadFromBinary(stream))
	{
		return false;
	}
	if (!aps.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
	pos.SaveToBinary(stream);
	nWifiAPs.SaveToBinary(stream);
	aps.SaveToBinary(stream);
}
	}
}
