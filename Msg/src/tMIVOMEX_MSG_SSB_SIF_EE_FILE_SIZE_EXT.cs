/*
 * Wraps the plain file-size message between a leading navigation-system byte and a trailing
 * reserved byte. In native memory the three parts sit at offsets 0, 4 and 8 of a 12-byte block, so
 * the offsets, not the field widths, fix their positions. The string-list and binary methods use
 * no offsets and simply visit nav_system, the nested message and reserved in that order.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("SIF_EE_FILE_SIZE_EXT", "" )]
	public class tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT: BaseDataItem
	{
		[DataItemAttribute("NAV_SYS", "" )]
		public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
		/// <summary>
		/// A whole nested message rather than a single value. GetChildItems returns it as one
		/// child, and its own methods handle its file_size field.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE ssbMsg = new tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE();
		[DataItemAttribute("Reserved", "" )]
		public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
		
		public tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT(): base()  
		{
		}

		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	nav_system.FromNative(offsetted, fullNativeSize);
	// The nested message starts at offset 4, not directly after the leading byte. ToNative uses
	// the same offsets 4 and 8, and GetNativeSize depends on them.
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	ssbMsg.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 8));
	reserved.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	nav_system.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	ssbMsg.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 8));
	reserved.ToNative(offsetted);
}

/// <summary>
/// 12 covers the leading slot up to offset 4, the 4-byte nested message at 4 to 7, and a last
/// 4-byte slot from offset 8.
/// </summary>
public override int GetNativeSize()
{
	return 12;
}

/// <summary>
/// Reads in layout order and stops at the first failure. If the nested message fails, index has
/// already moved past nav_system's entries and reserved keeps its old value.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!nav_system.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!ssbMsg.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!reserved.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
public override void SaveToStringList(IList<string> strings)
{
	nav_system.SaveToStringList(strings);
	ssbMsg.SaveToStringList(strings);
	reserved.SaveToStringList(strings);
}
/// <summary>
/// Compares the leading byte, the nested message and the reserved byte in turn; any mismatch, a
/// null, or another type gives false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT o = obj as tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT;
	if ((object) o == null)
	{
	return false;
	}
	if (!nav_system.Equals(o.nav_system))
	{
		return false;
	}
	if (!ssbMsg.Equals(o.ssbMsg))
	{
		return false;
	}
	if (!reserved.Equals(o.reserved))
	{
		return false;
	}
	return true;
}
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(nav_system);
	children.Add(ssbMsg);
	children.Add(reserved);
	return children;
}
/// <summary>
/// Reads the three parts in the order SaveToBinary writes them, with no native offsets involved.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	if (!nav_system.LoadFromBinary(stream))
	{
		return false;
	}
	if (!ssbMsg.LoadFromBinary(stream))
	{
		return false;
	}
	if (!reserved.LoadFromBinary(stream))
	{
		return false;
	}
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
