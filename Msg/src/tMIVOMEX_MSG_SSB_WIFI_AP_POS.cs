/*
 * Holds a Wi-Fi access point position record. Its fields are a technology type byte, a BSSID array
 * created with six byte entries, signed relative north and east values, a packed uncertainty, and
 * signed relative altitude and transmitter power bytes. It converts the record between native
 * memory, string lists, a binary stream and a child-item list. Every method visits the seven
 * fields in the same order, so that order is the layout for all four forms. Adding or moving a
 * field means changing every method together.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	/// <summary>
	/// The type is registered with an empty name and description, unlike each of its fields.
	/// </summary>
	[DataItem("", "")]
	public class tMIVOMEX_MSG_SSB_WIFI_AP_POS: BaseDataItem
	{
		[DataItem("technology type", "")]
		public tMIVOMEX_UINT8 subTechType = new tMIVOMEX_UINT8();
		[DataItem("BSSID", "")]
		public ArrayType<tMIVOMEX_UINT8> bssid = new ArrayType<tMIVOMEX_UINT8>(6);
		[DataItem("relative north", "")]
		public tMIVOMEX_INT16 relNorth = new tMIVOMEX_INT16();
		[DataItem("relative east", "")]
		public tMIVOMEX_INT16 relEast = new tMIVOMEX_INT16();
		[DataItem("packed uncertainty", "")]
		public tMIVOMEX_UINT16 unc = new tMIVOMEX_UINT16();
		[DataItem("relative altitude", "")]
		public tMIVOMEX_INT8 relAlt = new tMIVOMEX_INT8();
		[DataItem("relative transmitter power", "")]
		public tMIVOMEX_INT8 relPow = new tMIVOMEX_INT8();

		/// <summary>
		/// Reads at these native offsets: subTechType 0, bssid 1, relNorth 8, relEast 10, unc 12,
		/// relAlt 14 and relPow 15. That ends at byte 16, the same as GetNativeSize.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			subTechType.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1);
			bssid.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 7);
			relNorth.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 2);
			relEast.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 2);
			unc.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 2);
			relAlt.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1);
			relPow.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1);
		}

		/// <summary>
		/// Writes each field at the offsets FromNative reads from, so a buffer sized by
		/// GetNativeSize holds the whole record.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			subTechType.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1);
			bssid.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 7);
			relNorth.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 2);
			relEast.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 2);
			unc.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 2);
			relAlt.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1);
			relPow.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1);
		}

		public override int GetNativeSize()
		{
			// Fixed at 16: 1 + 7 + 2 + 2 + 2 + 1 + 1. The BSSID is counted as seven bytes to match
			// the pointer steps in FromNative and ToNative.
			return (1) + (7) + (2) + (2) + (2) + (1) + (1);
		}

		/// <summary>
		/// Stops at the first field that fails and returns false. Fields loaded before the failure
		/// keep their new values, and index is not restored.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!subTechType.LoadFromStringList(strings, ref index)) return false;
			if (!bssid.LoadFromStringList(strings, ref index)) return false;
			if (!relNorth.LoadFromStringList(strings, ref index)) return false;
			if (!relEast.LoadFromStringList(strings, ref index)) return false;
			if (!unc.LoadFromStringList(strings, ref index)) return false;
			if (!relAlt.LoadFromStringList(strings, ref index)) return false;
			if (!relPow.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			subTechType.SaveToStringList(strings);
			bssid.SaveToStringList(strings);
			relNorth.SaveToStringList(strings);
			relEast.SaveToStringList(strings);
			unc.SaveToStringList(strings);
			relAlt.SaveToStringList(strings);
			relPow.SaveToStringList(strings);
		}

		/// <summary>
		/// A null or differently typed obj is unequal. Otherwise all seven fields, including every
		/// BSSID entry as judged by the array's own Equals, must match.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_WIFI_AP_POS other = obj as tMIVOMEX_MSG_SSB_WIFI_AP_POS;
			if (other == null) return false;
			if (!subTechType.Equals(other.subTechType)) return false;
			if (!bssid.Equals(other.bssid)) return false;
			if (!relNorth.Equals(other.relNorth)) return false;
			if (!relEast.Equals(other.relEast)) return false;
			if (!unc.Equals(other.unc)) return false;
			if (!relAlt.Equals(other.relAlt)) return false;
			if (!relPow.Equals(other.relPow)) return false;
			return true;
		}

		/// <summary>
		/// Children are listed in the same order the conversion methods use, so anything that walks
		/// them sees the record's field order.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> result = new List<BaseDataItem>();
			result.Add(subTechType);
			result.Add(bssid);
			result.Add(relNorth);
			result.Add(relEast);
			result.Add(unc);
			result.Add(relAlt);
			result.Add(relPow);
			return result;
		} 

		/// <summary>
		/// Reads in the order SaveToBinary writes and returns false at the first field that fails,
		/// leaving later fields as they were.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!subTechType.LoadFromBinary(stream)) return false;
			if (!bssid.LoadFromBinary(stream)) return false;
			if (!relNorth.LoadFromBinary(stream)) return false;
			if (!relEast.LoadFromBinary(stream)) return false;
			if (!unc.LoadFromBinary(stream)) return false;
			if (!relAlt.LoadFromBinary(stream)) return false;
			if (!relPow.LoadFromBinary(stream)) return false;
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			subTechType.SaveToBinary(stream);
			bssid.SaveToBinary(stream);
			relNorth.SaveToBinary(stream);
			relEast.SaveToBinary(stream);
			unc.SaveToBinary(stream);
			relAlt.SaveToBinary(stream);
			relPow.SaveToBinary(stream);
		}

	} // class
} // namespace
