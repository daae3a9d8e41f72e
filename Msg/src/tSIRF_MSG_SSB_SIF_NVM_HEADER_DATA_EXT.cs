// IMPORTANT - AUTO GENERATED FILE
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// Wraps the existing header message between two extra fields: a one-byte navigation system
	/// field before it and a 32-bit reserved field after it.
	/// </summary>
	[DataItemAttribute("GNSS SIF Store EE Header Contents", "")]
	public class tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT:BaseDataItem
	{
		// Nav System
		[DataItemAttribute("Nav System", "")]
		public tSIRF_UINT8 nav_system = new tSIRF_UINT8();
		public tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA ssbMsg = new tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA();
		// Reserved
		[DataItemAttribute("Reserved", "")]
		public tSIRF_UINT32 reserved = new tSIRF_UINT32();


		public tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT()
		{
		}

		/// <summary>
		/// nav_system is at offset 0, the nested header at 2 and reserved at 608. That leaves bytes
		/// 2 to 607, up to 606 bytes, for the nested header, whose own FromNative lays out its
		/// fields inside that span.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			this.nav_system.FromNative(new System.IntPtr(native.ToPointer()), fullNativeSize);
				ssbMsg.FromNative(new System.IntPtr((byte*)native.ToPointer() + 2), fullNativeSize);
				this.reserved.FromNative(new System.IntPtr((byte*)native.ToPointer() + 608), fullNativeSize);
			}

		/// <summary>
		/// Uses the same offsets as FromNative. The nested header writes its own bytes starting at
		/// offset 2.
		/// </summary>
		public override unsafe void ToNative(System.IntPtr native)
		{
			this.nav_system.ToNative(new System.IntPtr(native.ToPointer()));
				ssbMsg.ToNative(new System.IntPtr((byte*)native.ToPointer() + 2));
				this.reserved.ToNative(new System.IntPtr((byte*)native.ToPointer() + 608));
	  		}

		/// <summary>
		/// 612 is reserved's offset 608 plus its 4 bytes.
		/// </summary>
		public override int GetNativeSize()
		{
			return  612;
		}
		

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// In the string form, the nested header's entries come inline between nav_system and
			// reserved, in the order that SaveToStringList writes them. Loading stops at the first
			// failure.
			if (!this.nav_system.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!ssbMsg.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.reserved.LoadFromStringList(strings, index))
			{
				return false;
			}
			    return  true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			nav_system.SaveToStringList(strings);
			ssbMsg.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
	  	}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT item = obj as tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT;
			if (item == null)
			{
				return false;
			}
			
			if (!this.nav_system.Equals(item.nav_system))
			{
				return false;
			}
			// Whether the nested headers are equal is decided by that type's own Equals.
			if (!ssbMsg.Equals(item.ssbMsg)) 
			{
				return false;	
			}
			if (!this.reserved.Equals(item.reserved))
			{
				return false;
			}
				return  true;
		}
		
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> res = new List<BaseDataItem>();
				res.Add(nav_system);
				res.Add(ssbMsg);
				res.Add(reserved);
				return  res;
		}
		
		// Binary save and read
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Reads nav_system, then the nested header, then reserved, in the order that
			// SaveToBinary writes them. Returns false at the first failure.
			if (!this.nav_system.LoadFromBinary(stream))
			{
				return false;
			}
			if (!ssbMsg.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.reserved.LoadFromBinary(stream))
			{
				return false;
			}
			return  true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.nav_system.SaveToBinary(stream);
			this.ssbMsg.SaveToBinary(stream);
			this.reserved.SaveToBinary(stream);
		}
	}
}
