// IMPORTANT - AUTO GENERATED FILE
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// Carries a single one-byte status value.
	/// </summary>
	[DataItemAttribute("Client Status Response", "")]
	public class tSIRF_MSG_SSB_SLC_STATUS:BaseDataItem
	{
		// Status
		[DataItemAttribute("Status", "Client Status")]
		public tSIRF_UINT8 slc_status = new tSIRF_UINT8();


		public tSIRF_MSG_SSB_SLC_STATUS()
		{
		}

		/// <summary>
		/// The status byte at offset 0 is the whole native block, which is why GetNativeSize
		/// returns 1.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			this.slc_status.FromNative(new System.IntPtr(native.ToPointer()), fullNativeSize);
			}

		public override unsafe void ToNative(System.IntPtr native)
		{
			this.slc_status.ToNative(new System.IntPtr(native.ToPointer()));
	  		}

		public override int GetNativeSize()
		{
			return  1;
		}
		

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// Returns false only when the status field fails to load, and true otherwise.
			if (!this.slc_status.LoadFromStringList(strings, index))
			{
				return false;
			}
			    return  true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			slc_status.SaveToStringList(strings);
	  	}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// The as cast gives null for a null argument or another type, so both return false.
			// Otherwise the status values alone decide.
			tSIRF_MSG_SSB_SLC_STATUS item = obj as tSIRF_MSG_SSB_SLC_STATUS;
			if (item == null)
			{
				return false;
			}
			
			if (!this.slc_status.Equals(item.slc_status))
			{
				return false;
			}
				return  true;
		}
		
		public override IList<BaseDataItem> GetChildItems()
		{
			// The list holds the status field object itself, so a change made through it changes
			// this message.
			List<BaseDataItem> res = new List<BaseDataItem>();
				res.Add(slc_status);
				return  res;
		}
		
		// Binary save and read
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// The binary form holds only the status field, so its own result is the result of the
			// whole load.
			if (!this.slc_status.LoadFromBinary(stream))
			{
				return false;
			}
			return  true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.slc_status.SaveToBinary(stream);
		}
	}
}
