/*
 * Carries a data-logging command and interval between a 4-byte native block, string lists, a
 * binary stream and a child list. Natively, the command sits at offset 0 and the interval at
 * offset 2, so offset 1 is skipped by both native methods. The string and binary paths instead
 * visit the two fields back to back, with nothing between them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("Begin Flash Data Log", "")]
	public class tMIVOMEX_MSG_SSB_DL_CONTROL : BaseDataItem
	{
		[DataItemAttribute("Datalogging Command Type", "")] 
		public tMIVOMEX_UINT8 dlCommand = new tMIVOMEX_UINT8();
		[DataItemAttribute("Data Logging Inverval Value", "")] 
		public tMIVOMEX_UINT16 dlInterval = new tMIVOMEX_UINT16();

	    public tMIVOMEX_MSG_SSB_DL_CONTROL() : base ()
		{
		}

		/// <summary>
		/// fullNativeSize is the whole buffer size and is passed unchanged to each child.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_dlCommand = new IntPtr(native.ToPointer());
			this.dlCommand.FromNative(new_dlCommand, fullNativeSize);
			
			IntPtr new_dlInterval = new IntPtr((byte*)(native.ToPointer())+2);
			this.dlInterval.FromNative(new_dlInterval, fullNativeSize);
			
		}
		
		/// <summary>
		/// Offset 1 is never written, so it keeps whatever the caller's buffer held.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_dlCommand = new IntPtr(native.ToPointer());
			this.dlCommand.ToNative(new_dlCommand);
			
			IntPtr new_dlInterval = new IntPtr((byte*)(native.ToPointer())+2);
			this.dlInterval.ToNative(new_dlInterval);
			
		}
		
		/// <summary>
		/// A constant that has to track the native offsets by hand.
		/// </summary>
		public override int GetNativeSize()
		{
			return 4;
		}
		
		/// <summary>
		/// Stops at the first failed child. dlCommand may already have changed when dlInterval
		/// fails.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.dlCommand.LoadFromStringList(strings, ref index)) return false;
			if (!this.dlInterval.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.dlCommand.SaveToStringList(strings);
			this.dlInterval.SaveToStringList(strings);
		}
		
		/// <summary>
		/// A null argument or another type fails the as-cast; otherwise command and interval must
		/// both match.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_DL_CONTROL cobj = obj as tMIVOMEX_MSG_SSB_DL_CONTROL;
			if (cobj == null) return false;
			if(!this.dlCommand.Equals(cobj.dlCommand)) return false;
			if(!this.dlInterval.Equals(cobj.dlInterval)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.dlCommand);
			childItems.Add(this.dlInterval);
			return childItems;
		}
		
		/// <summary>
		/// Reads in the order SaveToBinary writes; reordering either one alone breaks round trips.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.dlCommand.LoadFromBinary(stream)) return false;
			if(!this.dlInterval.LoadFromBinary(stream)) return false;
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.dlCommand.SaveToBinary(stream);
			this.dlInterval.SaveToBinary(stream);
		}
	}
}
