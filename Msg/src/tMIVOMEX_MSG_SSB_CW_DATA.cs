/*
 * Moves a fixed 48-byte record between a raw native buffer, a flat string list, a binary stream
 * and a list of child items. The record is two 8-entry arrays, freq then cno. Every operation
 * handles the two arrays in that same order, so the native, text and binary forms stay in step.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("Glonass CW Interference Report", "")]
	public class tMIVOMEX_MSG_SSB_CW_DATA : BaseDataItem
	{
		[DataItem("FREQ 0", "")]
		public ArrayType<tMIVOMEX_INT32> freq = new ArrayType<tMIVOMEX_INT32>(8);
		[DataItem("FREQ 1", "")]
		public ArrayType<tMIVOMEX_UINT16> cno = new ArrayType<tMIVOMEX_UINT16>(8);

		public override void FromNative(IntPtr native, int fullNativeSize)
		{
            unsafe
            {
                IntPtr ptr_freq = new IntPtr(native.ToPointer());
                freq.FromNative(ptr_freq, fullNativeSize);
                // cno starts 32 bytes in, right after freq; the offset implies 8 freq entries of 4
                // bytes each.
                IntPtr ptr_cno = new IntPtr(((byte*)native.ToPointer()) + 32);
                cno.FromNative(ptr_cno, fullNativeSize);
            }
        }

        public override void ToNative(IntPtr native)
		{
            unsafe
            {
                IntPtr ptr_freq = new IntPtr(native.ToPointer());
                freq.ToNative(ptr_freq);
                IntPtr ptr_cno = new IntPtr(((byte*)native.ToPointer()) + 32);
                cno.ToNative(ptr_cno);
            }
        }

		/// <summary>
		/// 32 bytes of freq plus 16 of cno, which leaves 2 bytes per cno entry. ToNative writes up
		/// to this length without any check, so a native buffer must hold at least this many bytes.
		/// </summary>
		public override int GetNativeSize() { return 48; }

		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
            // Each array moves index past the strings it consumed. The first failure returns
            // false, and cno is then not read at all.
            if (!freq.LoadFromStringList(strings, ref index))
				return false;
            if (!cno.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}
		
		public override void SaveToStringList(IList<string> strings)
		{
            freq.SaveToStringList(strings);
            cno.SaveToStringList(strings);
		}

		public override bool Equals(object obj)
		{
			// A null or an object of another type gives false; otherwise both arrays must match.
			tMIVOMEX_MSG_SSB_CW_DATA val = obj as tMIVOMEX_MSG_SSB_CW_DATA;
			if(val == null)
				return false;
            if (!freq.Equals(val.freq))
				return false;
            if (!cno.Equals(val.cno))
				return false;
			return true;
		}
		
		public override IList<BaseDataItem> GetChildItems()
		{
			var items = new List<BaseDataItem>();
			items.Add(freq);
			items.Add(cno);
			return items;
		}
        
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
            if (!freq.LoadFromBinary(stream))
				return false;
            if (!cno.LoadFromBinary(stream))
				return false;
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
            freq.SaveToBinary(stream);
            cno.SaveToBinary(stream);
		}
	}
}
