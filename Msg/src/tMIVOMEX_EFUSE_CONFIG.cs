/*
 * Converts a three-field record between an 8-byte native buffer, an ordered string list and a
 * binary stream, each time handing the work to the child items in one fixed order. The native
 * layout puts the two one-byte fields at offsets 0 and 1 and the 32-bit field at offset 4. The
 * string and binary forms follow field order with no offsets. Any change to a field has to be
 * mirrored in FromNative, ToNative, GetNativeSize and every order-based method.
 */
namespace Msg
{
using System;
using System.Collections.Generic;


/* ====================================================================
============================General Info ==============================
 Name:          Msg__tMIVOMEX_EFUSE_CONFIG.cs
 Language:      .cs v.4
 Description:   Declare class for tMIVOMEX_EFUSE_CONFIG
 =======================================================================
 =======================================================================*/


/// <summary>
/// 	Created tMIVOMEX_EFUSE_CONFIG class
/// </summary>
[DataItemAttribute("", "")]
public class tMIVOMEX_EFUSE_CONFIG : BaseDataItem
{
public tMIVOMEX_UINT8 efuse_uart_valid = new tMIVOMEX_UINT8();
public tMIVOMEX_UINT8 efuse_uart_fc_enabled = new tMIVOMEX_UINT8();
public tMIVOMEX_UINT32 efuse_uart_baud_rate = new tMIVOMEX_UINT32();

public tMIVOMEX_EFUSE_CONFIG()
{

}

/// <summary>
/// Bytes 2 and 3 lie between the second byte field and the 32-bit field and are neither read nor
/// written, which puts the 32-bit value on a four-byte boundary.
/// </summary>
public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
{
	IntPtr efuse_uart_valid_native = new IntPtr(native.ToPointer());
	efuse_uart_valid.FromNative(efuse_uart_valid_native, fullNativeSize);
	
	IntPtr efuse_uart_fc_enabled_native = new IntPtr((((byte*)native.ToPointer()) + 1));
	efuse_uart_fc_enabled.FromNative(efuse_uart_fc_enabled_native, fullNativeSize);
	
	IntPtr efuse_uart_baud_rate_native = new IntPtr((((byte*)native.ToPointer()) + 4));
	efuse_uart_baud_rate.FromNative(efuse_uart_baud_rate_native, fullNativeSize);
	
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr efuse_uart_valid_native = new IntPtr(native.ToPointer());
	efuse_uart_valid.ToNative(efuse_uart_valid_native);
	
	IntPtr efuse_uart_fc_enabled_native = new IntPtr((((byte*)native.ToPointer()) + 1));
	efuse_uart_fc_enabled.ToNative(efuse_uart_fc_enabled_native);
	
	IntPtr efuse_uart_baud_rate_native = new IntPtr((((byte*)native.ToPointer()) + 4));
	efuse_uart_baud_rate.ToNative(efuse_uart_baud_rate_native);
	
}

/// <summary>
/// Two one-byte fields, two gap bytes, then four bytes for the 32-bit field: 1 + 1 + 2 + 4 = 8.
/// </summary>
public override Int32 GetNativeSize()
{
	return 8;
}

/// <summary>
/// Each child reads through the same index pointer in field order, and the first failure returns
/// false with the later fields left unchanged.
/// </summary>
public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
{
	if (!((SimpleDataItem)efuse_uart_valid).LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!((SimpleDataItem)efuse_uart_fc_enabled).LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!((SimpleDataItem)efuse_uart_baud_rate).LoadFromStringList(strings, index))
	{
		return false;
	}
	return true;
}

public override void SaveToStringList(IList<String> strings)
{
	((SimpleDataItem)efuse_uart_valid).SaveToStringList(strings);
	((SimpleDataItem)efuse_uart_fc_enabled).SaveToStringList(strings);
	((SimpleDataItem)efuse_uart_baud_rate).SaveToStringList(strings);
}

/// <summary>
/// A null argument or a different type yields false; the fields are then compared in declaration
/// order, stopping at the first mismatch.
/// </summary>
public override Boolean Equals(Object obj)
{
	tMIVOMEX_EFUSE_CONFIG other = obj as tMIVOMEX_EFUSE_CONFIG;
	if ((object)other == null)
	{
		return false;
	}
	if (!efuse_uart_valid.Equals(other.efuse_uart_valid))
	{
		return false;
	}
	if (!efuse_uart_fc_enabled.Equals(other.efuse_uart_fc_enabled))
	{
		return false;
	}
	if (!efuse_uart_baud_rate.Equals(other.efuse_uart_baud_rate))
	{
		return false;
	}
	return true;
}


public override IList<BaseDataItem> GetChildItems()
{
	List<BaseDataItem> result = new List<BaseDataItem>();
	result.Add(efuse_uart_valid);
	result.Add(efuse_uart_fc_enabled);
	result.Add(efuse_uart_baud_rate);
	
	return result;
}

public override Boolean LoadFromBinary(BinaryReaderWriter stream)
{
	if (!efuse_uart_valid.LoadFromBinary(stream))
	{
		return false;
	}
	if (!efuse_uart_fc_enabled.LoadFromBinary(stream))
	{
		return false;
	}
	if (!efuse_uart_baud_rate.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}

/// <summary>
/// Writes in the order LoadFromBinary reads, with no offsets or gap bytes, so the binary form
/// differs from the native layout.
/// </summary>
public override void SaveToBinary(BinaryReaderWriter stream)
{
	efuse_uart_valid.SaveToBinary(stream);
	efuse_uart_fc_enabled.SaveToBinary(stream);
	efuse_uart_baud_rate.SaveToBinary(stream);
}

}

}
