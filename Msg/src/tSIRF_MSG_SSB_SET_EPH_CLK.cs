// IMPORTANT - AUTO GENERATED FILE
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
	/// <summary>
	/// Pairs a satellite count with an array that has a fixed capacity of 32 per-satellite entries.
	/// </summary>
	[DataItemAttribute("Set_SatEphAndClock_Corrections", "")]
	public class tSIRF_MSG_SSB_SET_EPH_CLK:BaseDataItem
	{
		// NUM_SVS
		[DataItemAttribute("NUM_SVS", "Number of satellites")]
		public tSIRF_UINT8 num_sv;
		public ArrayTypeVariable<tSIRF_MSG_SSB_EPHEMERIS_INFO_PER_SV> sv_eph_prm;


		/// <summary>
		/// num_sv must be created first because the array constructor receives that same object
		/// along with the capacity 32. Swapping these two lines would hand the array null.
		/// </summary>
		public tSIRF_MSG_SSB_SET_EPH_CLK()
		{
			this.num_sv = new tSIRF_UINT8();
			sv_eph_prm = new ArrayTypeVariable<tSIRF_MSG_SSB_EPHEMERIS_INFO_PER_SV>(32, num_sv);
		}

		/// <summary>
		/// The count is read at offset 0 and the array starts at offset 4, so bytes 1 to 3 are not
		/// touched. The array reads its own entries from that point.
		/// </summary>
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			this.num_sv.FromNative(new System.IntPtr(native.ToPointer()), fullNativeSize);
				System.IntPtr ITEM_PTR_sv_eph_prm = new System.IntPtr((byte*)native.ToPointer() + 4);
			sv_eph_prm.FromNative(ITEM_PTR_sv_eph_prm, fullNativeSize);
			}

		public override unsafe void ToNative(System.IntPtr native)
		{
			this.num_sv.ToNative(new System.IntPtr(native.ToPointer()));
				System.IntPtr ITEM_PTR_sv_eph_prm = new System.IntPtr((byte*)native.ToPointer() + 4);
			sv_eph_prm.ToNative(ITEM_PTR_sv_eph_prm);
	  		}

		/// <summary>
		/// 2308 is the 4-byte count slot plus 2304 bytes for the array, which is 72 bytes for each
		/// of the 32 entries.
		/// </summary>
		public override int GetNativeSize()
		{
			return  2308;
		}
		

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// The count is loaded before the array, matching SaveToStringList. The method stops
			// with false at the first failure.
			if (!this.num_sv.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!sv_eph_prm.LoadFromStringList(strings, index))
			{
				return false;
			}
			    return  true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			num_sv.SaveToStringList(strings);
			sv_eph_prm.SaveToStringList(strings);
	  	}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_SET_EPH_CLK item = obj as tSIRF_MSG_SSB_SET_EPH_CLK;
			if (item == null)
			{
				return false;
			}
			
			if (!this.num_sv.Equals(item.num_sv))
			{
				return false;
			}
			if (!sv_eph_prm.Equals(item.sv_eph_prm)) 
			{
				return false;	
			}
				return  true;
		}
		
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> res = new List<BaseDataItem>();
				res.Add(num_sv);
				res.Add(sv_eph_prm);
				return  res;
		}
		
		// Binary save and read
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// The binary form also puts the count first and the array after it, as SaveToBinary
			// writes them.
			if (!this.num_sv.LoadFromBinary(stream))
			{
				return false;
			}
			if (!sv_eph_prm.LoadFromBinary(stream))
			{
				return false;
			}
			return  true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.num_sv.SaveToBinary(stream);
			this.sv_eph_prm.SaveToBinary(stream);
		}
	}
}
