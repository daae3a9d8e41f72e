/*
 * Wraps a single 32-bit stop mode value and converts it between native memory, string lists, a
 * binary stream and a child-item list. Each method simply hands the work to that one field.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	[DataItem("SSB_SIRFNAV_STOP", "")]
	public class tMIVOMEX_MSG_SSB_SIRFNAV_STOP: BaseDataItem
	{
		[DataItem("Stop mode", "")]
		public tMIVOMEX_UINT32 stop_mode = new tMIVOMEX_UINT32();
		
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			// The only field sits at offset 0 of the native block.
			stop_mode.FromNative(new IntPtr(native.ToPointer()), fullNativeSize); native = new IntPtr((byte*)native.ToPointer() + 4);
		}

		public override unsafe void ToNative(IntPtr native)
		{
			stop_mode.ToNative(new IntPtr(native.ToPointer())); native = new IntPtr((byte*)native.ToPointer() + 4);
		}

		public override int GetNativeSize()
		{
			// Always four, which matches the single four-byte slot used by FromNative and
			// ToNative.
			return 4;
		}

		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!stop_mode.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			stop_mode.SaveToStringList(strings);
		}

		public override bool Equals(object obj)
		{
			// Returns false when obj is null or of another type. Otherwise the result depends only
			// on comparing stop_mode.
			tMIVOMEX_MSG_SSB_SIRFNAV_STOP other = obj as tMIVOMEX_MSG_SSB_SIRFNAV_STOP;
			if (other == null) return false;
			if (!stop_mode.Equals(other.stop_mode)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> result = new List<BaseDataItem>();
			result.Add(stop_mode);
			return result;
		} 

		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!stop_mode.LoadFromBinary(stream)) return false;
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			stop_mode.SaveToBinary(stream);
		}

	} // class
} // namespace
