/*
 * Holds a timestamped reference position: a fix time, a position, a scale byte and an uncertainty
 * block. All methods visit the four fields in that order. ToNative and FromNative place them at
 * offsets 0, 4, 16 and 18 of a 28-byte block. The response union returns this message for format
 * value 255.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("WiFi Assistance Response", "" )]
	public class tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS: BaseDataItem
	{
		/// <summary>
		/// Unsigned 32-bit value at native offset 0, filling the four bytes before pos starts at 4.
		/// </summary>
		[DataItemAttribute("BSSID6", "" )]
		public tMIVOMEX_UINT32 timeOfFix = new tMIVOMEX_UINT32();
		/// <summary>
		/// The same position type the AP list keeps at its offset 0. It spans 12 bytes here too,
		/// from offset 4 up to scaleUnit at 16.
		/// </summary>
		public tRefPos pos = new tRefPos();
		[DataItemAttribute("relAlt", "" )]
		public tMIVOMEX_UINT8 scaleUnit = new tMIVOMEX_UINT8();
		/// <summary>
		/// Starts at offset 18, which leaves it 10 bytes up to the end of the 28-byte block.
		/// </summary>
		public tRefPosUncert uncertainty = new tRefPosUncert();
		
		public tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS(): base()  
		{
		}

		/// <summary>
		/// Each child gets a pointer to its own offset but the full buffer size, unchanged.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	timeOfFix.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	pos.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 16));
	scaleUnit.FromNative(offsetted, fullNativeSize);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 18));
	uncertainty.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	timeOfFix.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 4));
	pos.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 16));
	scaleUnit.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 18));
	uncertainty.ToNative(offsetted);
}

/// <summary>
/// 28 is the 18 bytes before the uncertainty block plus its 10 bytes.
/// </summary>
public override int GetNativeSize()
{
	return 28;
}

/// <summary>
/// Reads in native order and returns false at the first field that fails. Fields after it are never
/// touched and keep their previous values.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!timeOfFix.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!pos.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!scaleUnit.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!uncertainty.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
public override void SaveToStringList(IList<string> strings)
{
	timeOfFix.SaveToStringList(strings);
	pos.SaveToStringList(strings);
	scaleUnit.SaveToStringList(strings);
	uncertainty.SaveToStringList(strings);
}
/// <summary>
/// Compares field by field; a null or differently typed argument gives false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS o = obj as tMIVOMEX_MSG_SSB_WIFI_AST_REF_POS;
	if ((object) o == null)
	{
	return false;
	}
	if (!timeOfFix.Equals(o.timeOfFix))
	{
		return false;
	}
	if (!pos.Equals(o.pos))
	{
		return false;
	}
	if (!scaleUnit.Equals(o.scaleUnit))
	{
		return false;
	}
	if (!uncertainty.Equals(o.uncertainty))
	{
		return false;
	}
	return true;
}
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(timeOfFix);
	children.Add(pos);
	children.Add(scaleUnit);
	children.Add(uncertainty);
	return children;
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	// Mirrors SaveToBinary's order; a failed read leaves the later fields as they were.
	if (!timeOfFix.LoadFromBinary(stream))
	{
		return false;
	}
	if (!pos.LoadFromBinary(stream))
	{
		return false;
	}
	if (!scaleUnit.LoadFromBinary(stream))
	{
		return false;
	}
	if (!uncertainty.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
	timeOfFix.SaveToBinary(stream);
	pos.SaveToBinary(stream);
	scaleUnit.SaveToBinary(stream);
	uncertainty.SaveToBinary(stream);
}
	}
}
