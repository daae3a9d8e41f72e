/*
 * Converts a gyro calibration command of two fields between a 2-byte native block, string lists, a
 * binary stream and a child list. There is no gap in the native layout: cal is at offset 0 and
 * reserved directly after it at offset 1. The reserved field is handled like any other, so it is
 * copied, serialized and compared along with cal.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("DR Gyro Factory Calibration", "")]
	public class tMIVOMEX_MSG_SSB_DR_GYR_FACT_CAL : BaseDataItem
	{
		[DataItemAttribute("Calibration", "bit 0: start gyro bias calibration")] 
		public tMIVOMEX_UINT8 cal = new tMIVOMEX_UINT8();
		[DataItemAttribute("Reserved", "")] 
		public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

	    public tMIVOMEX_MSG_SSB_DR_GYR_FACT_CAL() : base ()
		{
		}

		/// <summary>
		/// Each child reads at its own offset and receives the full buffer size unchanged.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_cal = new IntPtr(native.ToPointer());
			this.cal.FromNative(new_cal, fullNativeSize);
			
			IntPtr new_reserved = new IntPtr((byte*)(native.ToPointer())+1);
			this.reserved.FromNative(new_reserved, fullNativeSize);
			
		}
		
		/// <summary>
		/// Writes reserved back as well, so the caller's value for it reaches the native block.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_cal = new IntPtr(native.ToPointer());
			this.cal.ToNative(new_cal);
			
			IntPtr new_reserved = new IntPtr((byte*)(native.ToPointer())+1);
			this.reserved.ToNative(new_reserved);
			
		}
		
		/// <summary>
		/// A constant, kept in step with the two offsets by hand.
		/// </summary>
		public override int GetNativeSize()
		{
			return 2;
		}
		
		/// <summary>
		/// A failure on reserved returns false after cal has already been loaded and index
		/// advanced.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.cal.LoadFromStringList(strings, ref index)) return false;
			if (!this.reserved.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.cal.SaveToStringList(strings);
			this.reserved.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Because reserved is compared, two commands with the same cal but different reserved
		/// values are unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_DR_GYR_FACT_CAL cobj = obj as tMIVOMEX_MSG_SSB_DR_GYR_FACT_CAL;
			if (cobj == null) return false;
			if(!this.cal.Equals(cobj.cal)) return false;
			if(!this.reserved.Equals(cobj.reserved)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.cal);
			childItems.Add(this.reserved);
			return childItems;
		}
		
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.cal.LoadFromBinary(stream)) return false;
			if(!this.reserved.LoadFromBinary(stream)) return false;
			return true;
		}
		
		/// <summary>
		/// Writes in the order LoadFromBinary reads, cal before reserved.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.cal.SaveToBinary(stream);
			this.reserved.SaveToBinary(stream);
		}
	}
}
