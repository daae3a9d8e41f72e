/*
 * Carries a single unsigned 32-bit file size between a 4-byte native buffer, a string list and a
 * binary stream, with each method handing straight to that one field. The extended file-size
 * message nests the whole object and places it at its own native offset 4.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("SIF_EE_FILE_SIZE_EXT", "" )]
	public class tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE: BaseDataItem
	{
		/// <summary>
		/// The only field, at native offset 0, so the message and its field share the same address.
		/// </summary>
		[DataItemAttribute("File Size", "sgee file size to be downloaded" )]
		public tMIVOMEX_UINT32 file_size = new tMIVOMEX_UINT32();
		
		public tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE(): base()  
		{
		}

		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	file_size.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	file_size.ToNative(offsetted);
}

public override int GetNativeSize()
{
	// Four bytes: just the 32-bit field.
	return 4;
}

/// <summary>
/// Returns false if the field cannot be read; index is left wherever the field's own loader left
/// it.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!file_size.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
public override void SaveToStringList(IList<string> strings)
{
	file_size.SaveToStringList(strings);
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE o = obj as tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE;
	if ((object) o == null)
	{
	return false;
	}
	if (!file_size.Equals(o.file_size))
	{
		return false;
	}
	return true;
}
/// <summary>
/// Returns a new one-element list on each call.
/// </summary>
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(file_size);
	return children;
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	if (!file_size.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
	file_size.SaveToBinary(stream);
}
	}
}
