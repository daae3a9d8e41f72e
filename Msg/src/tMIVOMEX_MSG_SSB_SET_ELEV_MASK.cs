/*
 * Carries a two-value elevation mask between three forms: a 4-byte native buffer, a flat list of
 * strings and a binary stream. Every method visits trk and then nav in the same order. That keeps
 * what one Save or ToNative method writes readable, field for field, by the matching Load or
 * FromNative method.
 */
using Msg;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
	////////////////////////////////////////////////////////////////////////////////
	// tMIVOMEX_MSG_SSB_SET_ELEV_MASK
	////////////////////////////////////////////////////////////////////////////////

	[DataItemAttribute("Elevation Mask", "" )]
	public class tMIVOMEX_MSG_SSB_SET_ELEV_MASK: BaseDataItem
	{
		/// <summary>
		/// Signed 16-bit value at native offset 0. The attribute gives it in tenths of a degree, so
		/// the default 50 means 5.0 degrees and the range -200 to 900 spans -20.0 to 90.0 degrees.
		/// </summary>
		[DataItemAttribute("Tracking Mask", "-200 to 900 1/10 deg, def 50" )]
		public tMIVOMEX_INT16_S trk = new tMIVOMEX_INT16_S(10.000000);
		/// <summary>
		/// Sits at native offset 2, right after trk; its default of 75 tenths means 7.5 degrees.
		/// </summary>
		[DataItemAttribute("Navigation Mask", "-200 to 900 1/10 deg, def 75" )]
		public tMIVOMEX_INT16_S nav = new tMIVOMEX_INT16_S(10.000000);
		
		public tMIVOMEX_MSG_SSB_SET_ELEV_MASK(): base()  
		{
		}

		/// <summary>
		/// Each child gets a pointer to its own offset but the full size of the whole buffer,
		/// passed on unchanged.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	trk.FromNative(offsetted, fullNativeSize);
	// Offset 2 is trk's 2-byte width. ToNative uses the same offset and GetNativeSize counts both
	// fields, so all three must change together.
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 2));
	nav.FromNative(offsetted, fullNativeSize);
}

public override unsafe void ToNative(IntPtr native)
{
	IntPtr offsetted;
	offsetted = new System.IntPtr(native.ToPointer());
	trk.ToNative(offsetted);
	offsetted = new System.IntPtr((void*) ((long)native.ToPointer() + 2));
	nav.ToNative(offsetted);
}

/// <summary>
/// Two 2-byte fields back to back give 4 bytes.
/// </summary>
public override int GetNativeSize()
{
	return 4;
}

/// <summary>
/// Returns false at the first field that cannot be read, without rewinding index; nav keeps its old
/// value if trk fails.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromStringList(IList<string> strings, ref int index)
{
	if (!trk.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	if (!nav.LoadFromStringList(strings, ref index))
	{
		return false;
	}
	return true;
}
/// <summary>
/// Appends in the order LoadFromStringList reads, so the output loads back into the same fields.
/// </summary>
public override void SaveToStringList(IList<string> strings)
{
	trk.SaveToStringList(strings);
	nav.SaveToStringList(strings);
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool Equals(Object obj)
{
	tMIVOMEX_MSG_SSB_SET_ELEV_MASK o = obj as tMIVOMEX_MSG_SSB_SET_ELEV_MASK;
	if ((object) o == null)
	{
	return false;
	}
	if (!trk.Equals(o.trk))
	{
		return false;
	}
	if (!nav.Equals(o.nav))
	{
		return false;
	}
	return true;
}
/// <summary>
/// Builds a new list on each call, with the children in serialisation order.
/// </summary>
public override IList<BaseDataItem> GetChildItems()
{
	IList<BaseDataItem> children = new List<BaseDataItem>();
	children.Add(trk);
	children.Add(nav);
	return children;
}
[return: MarshalAs(UnmanagedType.U1)]
public override bool LoadFromBinary(BinaryReaderWriter stream)
{
	if (!trk.LoadFromBinary(stream))
	{
		return false;
	}
	if (!nav.LoadFromBinary(stream))
	{
		return false;
	}
	return true;
}
public override void SaveToBinary(BinaryReaderWriter stream)
{
	trk.SaveToBinary(stream);
	nav.SaveToBinary(stream);
}
	}
}
