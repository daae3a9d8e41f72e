/*
 * Pairs a validity flag with a nested ephemeris parameter block and converts both between a
 * 72-byte native block, string lists, a binary stream and a child list. The nested block is itself
 * a data item, so every method here delegates to it for its own fields. Natively, the nested block
 * starts at offset 4, so the bytes between the flag at 0 and offset 4 are left untouched by this
 * class.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("Set_SatEphAndClock_Corrections", "")]
	public class tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV : BaseDataItem
	{
		[DataItemAttribute("EPH_Flag", "Ephemeris parameter validity flag")] 
		public tMIVOMEX_UINT8 eph_flag = new tMIVOMEX_UINT8();
		public tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS eph_data = new tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS();

	    public tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV() : base ()
		{
		}

		/// <summary>
		/// The nested block gets the same whole-buffer size, not the 68 bytes that run from offset
		/// 4 to 72.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_eph_flag = new IntPtr(native.ToPointer());
			this.eph_flag.FromNative(new_eph_flag, fullNativeSize);
			
			IntPtr new_eph_data = new IntPtr((byte*)(native.ToPointer())+4);
			this.eph_data.FromNative(new_eph_data, fullNativeSize);
			
		}
		
		/// <summary>
		/// Writes only the flag and the nested block, so the bytes before offset 4 keep whatever
		/// the caller's buffer held.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_eph_flag = new IntPtr(native.ToPointer());
			this.eph_flag.ToNative(new_eph_flag);
			
			IntPtr new_eph_data = new IntPtr((byte*)(native.ToPointer())+4);
			this.eph_data.ToNative(new_eph_data);
			
		}
		
		/// <summary>
		/// A constant leaving 68 bytes from offset 4 for the nested block; if that block's layout
		/// changes, this value must be changed by hand.
		/// </summary>
		public override int GetNativeSize()
		{
			return 72;
		}
		
		/// <summary>
		/// If the nested block fails partway, eph_flag and any nested fields already read stay
		/// changed.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.eph_flag.LoadFromStringList(strings, ref index)) return false;
			if (!this.eph_data.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			this.eph_flag.SaveToStringList(strings);
			this.eph_data.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Equality recurses into the nested block's own Equals after the flag matches.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV cobj = obj as tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV;
			if (cobj == null) return false;
			if(!this.eph_flag.Equals(cobj.eph_flag)) return false;
			if(!this.eph_data.Equals(cobj.eph_data)) return false;
			return true;
		}

		/// <summary>
		/// The nested block is returned as a single child rather than being flattened into this
		/// list.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.eph_flag);
			childItems.Add(this.eph_data);
			return childItems;
		}
		
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.eph_flag.LoadFromBinary(stream)) return false;
			if(!this.eph_data.LoadFromBinary(stream)) return false;
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.eph_flag.SaveToBinary(stream);
			this.eph_data.SaveToBinary(stream);
		}
	}
}
