/*
 * Converts a three-field configuration record between a 12-byte native buffer, an ordered list of
 * strings and a binary stream. Each conversion hands the work to the three child items in one
 * fixed field order. The native offsets, the string order and the binary order must therefore
 * change together whenever a field is added or moved. GetChildItems exposes the same three items
 * in that order.
 */
namespace Msg
{
using System;
using System.Collections.Generic;


/* ====================================================================
============================General Info ==============================
 Name:          Msg__tMIVOMEX_CODELOAD_CONFIG.cs
 Language:      .cs v.4
 Description:   Declare class for tMIVOMEX_CODELOAD_CONFIG
 =======================================================================
 =======================================================================*/


/// <summary>
/// 	Created tMIVOMEX_CODELOAD_CONFIG class
/// </summary>
[DataItemAttribute("MivoMexNav Start Version 1.0", "")]
public class tMIVOMEX_CODELOAD_CONFIG : BaseDataItem
{
[DataItemAttribute("LDO Enable", "")]
public tMIVOMEX_UINT8 max_number_of_retransmissions = new tMIVOMEX_UINT8();
public tMIVOMEX_BOOL enable_retransmissions = new tMIVOMEX_BOOL();
public tMIVOMEX_UINT32 max_payload_size = new tMIVOMEX_UINT32();

public tMIVOMEX_CODELOAD_CONFIG()
{

}

/// <summary>
/// Reads each field from a fixed offset: byte 0, byte 4 and byte 8, and bytes 1 to 3 and 5 to 7 are
/// not read. Each child receives the full buffer size unchanged, not the bytes left after its own
/// offset.
/// </summary>
public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
{
	IntPtr max_number_of_retransmissions_native = new IntPtr(native.ToPointer());
	max_number_of_retransmissions.FromNative(max_number_of_retransmissions_native, fullNativeSize);
	
	IntPtr enable_retransmissions_native = new IntPtr((((byte*)native.ToPointer()) + 4));
	enable_retransmissions.FromNative(enable_retransmissions_native, fullNativeSize);
	
	IntPtr max_payload_size_native = new IntPtr((((byte*)native.ToPointer()) + 8));
	max_payload_size.FromNative(max_payload_size_native, fullNativeSize);
	
}

/// <summary>
/// Writes to the same offsets FromNative reads, so the buffer must hold at least GetNativeSize
/// bytes, and the gap bytes keep whatever they held before.
/// </summary>
public override unsafe void ToNative(IntPtr native)
{
	IntPtr max_number_of_retransmissions_native = new IntPtr(native.ToPointer());
	max_number_of_retransmissions.ToNative(max_number_of_retransmissions_native);
	
	IntPtr enable_retransmissions_native = new IntPtr((((byte*)native.ToPointer()) + 4));
	enable_retransmissions.ToNative(enable_retransmissions_native);
	
	IntPtr max_payload_size_native = new IntPtr((((byte*)native.ToPointer()) + 8));
	max_payload_size.ToNative(max_payload_size_native);
	
}

/// <summary>
/// The 32-bit field starts at offset 8 and takes four bytes, so 8 + 4 = 12.
/// </summary>
public override Int32 GetNativeSize()
{
	return 12;
}

/// <summary>
/// Passes one shared index pointer to each child in field order and returns false at the first
/// child that fails, so fields loaded before the failure keep their new values.
/// </summary>
public override unsafe Boolean LoadFromStringList(IList<String> strings, Int32* index)
{
	if (!((SimpleDataItem)max_number_of_retransmissions).LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!((SimpleDataItem)enable_retransmissions).LoadFromStringList(strings, index))
	{
		return false;
	}
	if (!((SimpleDataItem)max_payload_size).LoadFromStringList(strings, index))
	{
		return false;
	}
	return true;
}

public override void SaveToStringList(IList<String> strings)
{
	((SimpleDataItem)max_number_of_retransmissions).SaveToStringList(strings);
	((SimpleDataItem)enable_retransmissions).SaveToStringList(strings);
	((SimpleDataItem)max_payload_size).SaveToStringList(strings);
}

/// <summary>
/// Because of the as cast, null or an object of another type gives false; otherwise the fields are
/// compared in order and the first difference ends the check.
/// </summary>
public override Boolean Equals(Object obj)
{
	tMIVOMEX_CODELOAD_CONFIG other = obj as tMIVOMEX_CODELOAD_CONFIG;
	if ((object)other == null)
	{
		return false;
	}
	if (!max_number_of_retransmissions.Equals(other.max_number_of_retransmissions))
	{
		return false;
	}
	if (!enable_retransmissions.Equals(other.enable_retransmissions))
	{
		return false;
	}
	if (!max_payload_size.Equals(other.max_payload_size))
	{
		return false;
	}
	return true;
}


public override IList<BaseDataItem> GetChildItems()
{
	List<BaseDataItem> result = new List<BaseDataItem>();
	result.Add(max_number_of_retransmissions);
	result.Add(enable_retransmissions);
	result.Add(max_payload_size);
	
	return result;
}

/// <summary>
/// Reads in the order SaveToBinary writes, and a failed read stops early with the earlier fields
/// already updated.
/// </summary>
public override Boolean LoadFromBinary(BinaryReaderWriter stream)
{
	if (!max_number_of_retransmissions.LoadFromBinary(stream))
	{
		return false;
	}
	if (!enable_retransmissions.LoadFromBinary(stream))
	{
		return false;
	}
	if (!max_payload_size.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}

public override void SaveToBinary(BinaryReaderWriter stream)
{
	max_number_of_retransmissions.SaveToBinary(stream);
	enable_retransmissions.SaveToBinary(stream);
	max_payload_size.SaveToBinary(stream);
}

}

}
