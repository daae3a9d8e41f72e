/*
 * Holds a tracking hardware configuration made of an Ext LNA Enable byte, a reserved byte and a
 * reserved array of 16 byte entries. It converts the configuration between native memory, string
 * lists, a binary stream and a child-item list. Every method visits the fields in that order, so
 * in native memory ExtLNAEnable is at offset 0, Reserved at 1 and the array starts at 2.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	[DataItem("TRK_HW_CONFIG", "")]
	public class tMIVOMEX_MSG_SSB_TRK_HW_CONFIG: BaseDataItem
	{
		[DataItem("Ext LNA Enable", "")]
		public tMIVOMEX_UINT8 ExtLNAEnable = new tMIVOMEX_UINT8();
		[DataItem("Reserved", "")]
		public tMIVOMEX_UINT8 Reserved = new tMIVOMEX_UINT8();
		/// <summary>
		/// Unlike the other fields, this one has no DataItem attribute, yet every method below
		/// still reads, writes, compares and lists it.
		/// </summary>
		public ArrayType<tMIVOMEX_UINT8> Reserved1 = new ArrayType<tMIVOMEX_UINT8>(16);

		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			ExtLNAEnable.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1);
			Reserved.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1);
			// The pointer moves one byte per array entry, which is 16 with the count set in the
			// field initializer.
			Reserved1.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 1 * Reserved1.Count);
		}

		public override unsafe void ToNative(IntPtr native)
		{
			ExtLNAEnable.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1);
			Reserved.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1);
			Reserved1.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 1 * Reserved1.Count);
		}

		public override int GetNativeSize()
		{
			// One byte for each scalar field plus one per array entry; with 16 entries this gives
			// 18.
			return (1) + (1) + 1 * Reserved1.Count;
		}

		/// <summary>
		/// Returns false at the first field that fails to load, without rolling back the fields
		/// already read.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!ExtLNAEnable.LoadFromStringList(strings, ref index)) return false;
			if (!Reserved.LoadFromStringList(strings, ref index)) return false;
			if (!Reserved1.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			ExtLNAEnable.SaveToStringList(strings);
			Reserved.SaveToStringList(strings);
			Reserved1.SaveToStringList(strings);
		}

		/// <summary>
		/// The reserved fields are compared too, so two configurations that differ only in reserved
		/// bytes are unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_TRK_HW_CONFIG other = obj as tMIVOMEX_MSG_SSB_TRK_HW_CONFIG;
			if (other == null) return false;
			if (!ExtLNAEnable.Equals(other.ExtLNAEnable)) return false;
			if (!Reserved.Equals(other.Reserved)) return false;
			if (!Reserved1.Equals(other.Reserved1)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> result = new List<BaseDataItem>();
			result.Add(ExtLNAEnable);
			result.Add(Reserved);
			result.Add(Reserved1);
			return result;
		} 

		/// <summary>
		/// Reads the fields in the order SaveToBinary writes them and stops with false at the first
		/// failure.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!ExtLNAEnable.LoadFromBinary(stream)) return false;
			if (!Reserved.LoadFromBinary(stream)) return false;
			if (!Reserved1.LoadFromBinary(stream)) return false;
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			ExtLNAEnable.SaveToBinary(stream);
			Reserved.SaveToBinary(stream);
			Reserved1.SaveToBinary(stream);
		}

	} // class
} // namespace
