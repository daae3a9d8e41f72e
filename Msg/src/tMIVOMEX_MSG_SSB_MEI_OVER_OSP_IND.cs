/*
 * Moves an indication made of a size field and a byte array between a 1002-byte native block,
 * string lists, a binary stream and a child list. The array is built with a length argument of
 * 1000 and sits at native offset 2. None of the methods here read payloadSize to limit the array,
 * so every path handles the whole array whatever the size value says.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("HM_Upload_Page", "")]
	public class tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND : BaseDataItem
	{
		[DataItemAttribute("PageSize", "")] 
		public tMIVOMEX_UINT16 payloadSize = new tMIVOMEX_UINT16();
		/// <summary>
		/// Offset 2 plus the 1000 passed here gives the 1002 returned by GetNativeSize.
		/// </summary>
		[DataItemAttribute("Data", "")] 
		public ArrayType<tMIVOMEX_UINT8> payload = new ArrayType<tMIVOMEX_UINT8>(1000);

	    public tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND() : base ()
		{
		}

		/// <summary>
		/// Both children receive the full buffer size unchanged.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_payloadSize = new IntPtr(native.ToPointer());
			this.payloadSize.FromNative(new_payloadSize, fullNativeSize);
			
			IntPtr new_payload = new IntPtr((byte*)(native.ToPointer())+2);
			this.payload.FromNative(new_payload, fullNativeSize);
			
		}
		
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_payloadSize = new IntPtr(native.ToPointer());
			this.payloadSize.ToNative(new_payloadSize);
			
			IntPtr new_payload = new IntPtr((byte*)(native.ToPointer())+2);
			this.payload.ToNative(new_payload);
			
		}
		
		/// <summary>
		/// A constant equal to 2 + 1000; changing the array length means changing this too.
		/// </summary>
		public override int GetNativeSize()
		{
			return 1002;
		}
		
		/// <summary>
		/// If the array fails to load, payloadSize has already been replaced.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.payloadSize.LoadFromStringList(strings, ref index)) return false;
			if (!this.payload.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.payloadSize.SaveToStringList(strings);
			this.payload.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Compares the whole array, so bytes beyond payloadSize still count toward equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND cobj = obj as tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND;
			if (cobj == null) return false;
			if(!this.payloadSize.Equals(cobj.payloadSize)) return false;
			if(!this.payload.Equals(cobj.payload)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.payloadSize);
			childItems.Add(this.payload);
			return childItems;
		}
		
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.payloadSize.LoadFromBinary(stream)) return false;
			if(!this.payload.LoadFromBinary(stream)) return false;
			return true;
		}
		
		/// <summary>
		/// Writes the size, then the whole array, in the order LoadFromBinary expects.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.payloadSize.SaveToBinary(stream);
			this.payload.SaveToBinary(stream);
		}
	}
}
