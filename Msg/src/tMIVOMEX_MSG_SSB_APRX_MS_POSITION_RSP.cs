/*
 * Maps one approximate position response between a fixed 16-byte native block, a flat list of
 * strings, a binary stream and a child list. Each field is a small data item that does its own
 * conversion. This class only tells each field where it sits in the native block, or in which
 * order it comes on the sequential paths. The native offsets are written as constants rather than
 * running sums, while the string and binary paths visit the fields one after another in
 * declaration order. Adding or moving a field therefore means updating both styles by hand.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Msg
{
	[DataItemAttribute("Approximate MS Position Response", "")]
	public class tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP : BaseDataItem
	{
		[DataItemAttribute("LAT", "appoximate ms lattitude")] 
		public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();
		[DataItemAttribute("LON", "appoximate ms longitude")] 
		public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();
		[DataItemAttribute("ALT", "appoximate ms altitude")] 
		public tMIVOMEX_UINT16 alt = new tMIVOMEX_UINT16();
		[DataItemAttribute("EST_HOR_ER", "estimated horizontal error")] 
		public tMIVOMEX_UINT8 est_hor_err = new tMIVOMEX_UINT8();
		[DataItemAttribute("EST_VER_ER", "estimated vertical error")] 
		public tMIVOMEX_UINT16 est_ver_err = new tMIVOMEX_UINT16();
		[DataItemAttribute("USE_ALT_AIDING", "0x01 ON means use altitude aiding")] 
		public tMIVOMEX_UINT8 use_alt_aiding = new tMIVOMEX_UINT8();

	    public tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP() : base ()
		{
		}

		/// <summary>
		/// Reads each child from its own fixed offset in the native block. fullNativeSize is handed
		/// unchanged to every child, so it describes the whole buffer, not the child's slot.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			
			IntPtr new_lat = new IntPtr(native.ToPointer());
			this.lat.FromNative(new_lat, fullNativeSize);
			
			IntPtr new_lon = new IntPtr((byte*)(native.ToPointer())+4);
			this.lon.FromNative(new_lon, fullNativeSize);
			
			IntPtr new_alt = new IntPtr((byte*)(native.ToPointer())+8);
			this.alt.FromNative(new_alt, fullNativeSize);
			
			IntPtr new_est_hor_err = new IntPtr((byte*)(native.ToPointer())+10);
			this.est_hor_err.FromNative(new_est_hor_err, fullNativeSize);
			
			// est_hor_err is read at 10 and est_ver_err at 12, so offset 11 is never read here.
			IntPtr new_est_ver_err = new IntPtr((byte*)(native.ToPointer())+12);
			this.est_ver_err.FromNative(new_est_ver_err, fullNativeSize);
			
			IntPtr new_use_alt_aiding = new IntPtr((byte*)(native.ToPointer())+14);
			this.use_alt_aiding.FromNative(new_use_alt_aiding, fullNativeSize);
			
		}
		
		/// <summary>
		/// Uses the same offset table as FromNative; if the two tables drift apart, values land in
		/// the wrong slots. Offset 11 is not written, so it keeps whatever the caller's buffer
		/// held.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			
			IntPtr new_lat = new IntPtr(native.ToPointer());
			this.lat.ToNative(new_lat);
			
			IntPtr new_lon = new IntPtr((byte*)(native.ToPointer())+4);
			this.lon.ToNative(new_lon);
			
			IntPtr new_alt = new IntPtr((byte*)(native.ToPointer())+8);
			this.alt.ToNative(new_alt);
			
			IntPtr new_est_hor_err = new IntPtr((byte*)(native.ToPointer())+10);
			this.est_hor_err.ToNative(new_est_hor_err);
			
			IntPtr new_est_ver_err = new IntPtr((byte*)(native.ToPointer())+12);
			this.est_ver_err.ToNative(new_est_ver_err);
			
			IntPtr new_use_alt_aiding = new IntPtr((byte*)(native.ToPointer())+14);
			this.use_alt_aiding.ToNative(new_use_alt_aiding);
			
		}
		
		/// <summary>
		/// A constant, not a sum over the children: the last field starts at 14, and the block is
		/// declared as 16 bytes, so this must be edited whenever the layout changes.
		/// </summary>
		public override int GetNativeSize()
		{
			return 16;
		}
		
		/// <summary>
		/// Each child reads its strings and advances index. The first failure returns false at
		/// once, leaving earlier fields already overwritten and index past what they consumed, so a
		/// caller wanting all-or-nothing should load into a fresh instance.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
			if (!this.lat.LoadFromStringList(strings, ref index)) return false;
			if (!this.lon.LoadFromStringList(strings, ref index)) return false;
			if (!this.alt.LoadFromStringList(strings, ref index)) return false;
			if (!this.est_hor_err.LoadFromStringList(strings, ref index)) return false;
			if (!this.est_ver_err.LoadFromStringList(strings, ref index)) return false;
			if (!this.use_alt_aiding.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		/// <summary>
		/// Appends in exactly the order LoadFromStringList reads, which is what lets a saved list
		/// load back from the same starting index.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			this.lat.SaveToStringList(strings);
			this.lon.SaveToStringList(strings);
			this.alt.SaveToStringList(strings);
			this.est_hor_err.SaveToStringList(strings);
			this.est_ver_err.SaveToStringList(strings);
			this.use_alt_aiding.SaveToStringList(strings);
		}
		
		/// <summary>
		/// The as-cast yields null for a null argument or any other type, so both compare unequal.
		/// Otherwise each field is compared through its own Equals, stopping at the first
		/// difference.
		/// </summary>
		public override bool Equals(object obj)
		{
			tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP cobj = obj as tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP;
			if (cobj == null) return false;
			if(!this.lat.Equals(cobj.lat)) return false;
			if(!this.lon.Equals(cobj.lon)) return false;
			if(!this.alt.Equals(cobj.alt)) return false;
			if(!this.est_hor_err.Equals(cobj.est_hor_err)) return false;
			if(!this.est_ver_err.Equals(cobj.est_ver_err)) return false;
			if(!this.use_alt_aiding.Equals(cobj.use_alt_aiding)) return false;
			return true;
		}

		/// <summary>
		/// Builds a new list on each call, holding the field objects in declaration order.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.lat);
			childItems.Add(this.lon);
			childItems.Add(this.alt);
			childItems.Add(this.est_hor_err);
			childItems.Add(this.est_ver_err);
			childItems.Add(this.use_alt_aiding);
			return childItems;
		}
		
		/// <summary>
		/// Same stop-at-first-failure rule as the string loader: a false return can leave the
		/// stream partly read and earlier fields changed.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if(!this.lat.LoadFromBinary(stream)) return false;
			if(!this.lon.LoadFromBinary(stream)) return false;
			if(!this.alt.LoadFromBinary(stream)) return false;
			if(!this.est_hor_err.LoadFromBinary(stream)) return false;
			if(!this.est_ver_err.LoadFromBinary(stream)) return false;
			if(!this.use_alt_aiding.LoadFromBinary(stream)) return false;
			return true;
		}
		
		/// <summary>
		/// Must mirror LoadFromBinary's order. This method inserts nothing between children, unlike
		/// the native layout with its unused offset 11.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.lat.SaveToBinary(stream);
			this.lon.SaveToBinary(stream);
			this.alt.SaveToBinary(stream);
			this.est_hor_err.SaveToBinary(stream);
			this.est_ver_err.SaveToBinary(stream);
			this.use_alt_aiding.SaveToBinary(stream);
		}
	}
}
