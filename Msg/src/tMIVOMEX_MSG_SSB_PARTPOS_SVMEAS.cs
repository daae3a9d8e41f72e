/*
 * Converts one satellite measurement record (svid, pseudorange, carrier_freq, sync_flags, ctoN)
 * between a 24-byte native buffer, a flat list of strings and a binary stream. Each conversion
 * visits the five fields in declaration order and hands the work to the field's own item type, so
 * every method must keep that order for round trips to hold. Native access uses fixed byte
 * offsets, and loads stop at the first field that fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Msg;

namespace Msg {
	/// <summary>
	/// Partial Geotag Conversion Request - 
	/// </summary>
	[DataItem("Partial Geotag Conversion Request", "")]
	public class tMIVOMEX_MSG_SSB_PARTPOS_SVMEAS : BaseDataItem
	{
		/// <summary>
		/// Svid
		/// </summary>
		[DataItem("Svid", @"Acquired satellite id")]
		public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();

		/// <summary>
		/// Pseudorange
		/// </summary>
		[DataItem("Pseudorange", @"Pseudorange measurment")]
		public tMIVOMEX_DOUBLE pseudorange = new tMIVOMEX_DOUBLE();

		/// <summary>
		/// Carrier_freq
		/// </summary>
		[DataItem("Carrier_freq", @"Either delta PR normalized or freq from AFC loop")]
		public tMIVOMEX_FLOAT carrier_freq = new tMIVOMEX_FLOAT();

		/// <summary>
		/// Sync_freq
		/// </summary>
		[DataItem("Sync_freq", @"2 bits, bit 0: Coherent Integrat")]
		public tMIVOMEX_UINT8 sync_flags = new tMIVOMEX_UINT8();

		/// <summary>
		/// CtoN
		/// </summary>
		[DataItem("CtoN", @"signal pwr of bin[5] prev second in dB-Hz")]
		public tMIVOMEX_UINT8 ctoN = new tMIVOMEX_UINT8();

		/// <summary>
		/// Reads svid at offset 0, pseudorange at 8, carrier_freq at 16, sync_flags at 20 and ctoN
		/// at 21. Every field receives the full buffer size unchanged, not the bytes left after its
		/// own offset.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr ptr0 = new IntPtr(native.ToPointer());
			this.svid.FromNative(ptr0, fullNativeSize);
			// Bytes 1 to 7 are skipped, so pseudorange starts on an 8-byte boundary; this class
			// never reads or writes them.
			IntPtr ptr5 = new IntPtr(((byte*)native.ToPointer()) + 8);
			this.pseudorange.FromNative(ptr5, fullNativeSize);
			IntPtr ptr4 = new IntPtr(((byte*)native.ToPointer()) + 16);
			this.carrier_freq.FromNative(ptr4, fullNativeSize);
			IntPtr ptr3 = new IntPtr(((byte*)native.ToPointer()) + 20);
			this.sync_flags.FromNative(ptr3, fullNativeSize);
			IntPtr ptr2 = new IntPtr(((byte*)native.ToPointer()) + 21);
			this.ctoN.FromNative(ptr2, fullNativeSize);
		}

		/// <summary>
		/// Uses exactly the offsets from FromNative; changing one side without the other breaks the
		/// native round trip.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr ptr0 = new IntPtr(native.ToPointer());
			this.svid.ToNative(ptr0);
			IntPtr ptr5 = new IntPtr(((byte*)native.ToPointer()) + 8);
			this.pseudorange.ToNative(ptr5);
			IntPtr ptr4 = new IntPtr(((byte*)native.ToPointer()) + 16);
			this.carrier_freq.ToNative(ptr4);
			IntPtr ptr3 = new IntPtr(((byte*)native.ToPointer()) + 20);
			this.sync_flags.ToNative(ptr3);
			IntPtr ptr2 = new IntPtr(((byte*)native.ToPointer()) + 21);
			this.ctoN.ToNative(ptr2);
		}

		public override int GetNativeSize()
		{
			// The last field ends at byte 22, and the reported size is 24, the next multiple of 8.
			return 24;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!this.svid.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.pseudorange.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.carrier_freq.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.sync_flags.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.ctoN.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends in the order LoadFromStringList reads, so a saved list loads back into the same
		/// fields.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			this.svid.SaveToStringList(strings);
			this.pseudorange.SaveToStringList(strings);
			this.carrier_freq.SaveToStringList(strings);
			this.sync_flags.SaveToStringList(strings);
			this.ctoN.SaveToStringList(strings);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument or one of another type gives false; otherwise the first field
			// mismatch ends the check.
			tMIVOMEX_MSG_SSB_PARTPOS_SVMEAS typedObj = (obj as tMIVOMEX_MSG_SSB_PARTPOS_SVMEAS);
			if (typedObj == null)
			{
				return false;
			}
			if (!this.svid.Equals(typedObj.svid))
			{
				return false;
			}
			if (!this.pseudorange.Equals(typedObj.pseudorange))
			{
				return false;
			}
			if (!this.carrier_freq.Equals(typedObj.carrier_freq))
			{
				return false;
			}
			if (!this.sync_flags.Equals(typedObj.sync_flags))
			{
				return false;
			}
			if (!this.ctoN.Equals(typedObj.ctoN))
			{
				return false;
			}
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			// Builds a new list on each call, holding the live field objects, so changes made
			// through it change this item.
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.svid);
			childItems.Add(this.pseudorange);
			childItems.Add(this.carrier_freq);
			childItems.Add(this.sync_flags);
			childItems.Add(this.ctoN);
			return childItems;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!this.svid.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.pseudorange.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.carrier_freq.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.sync_flags.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.ctoN.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes no separators here, so any reordering would shift every later field on reload.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.svid.SaveToBinary(stream);
			this.pseudorange.SaveToBinary(stream);
			this.carrier_freq.SaveToBinary(stream);
			this.sync_flags.SaveToBinary(stream);
			this.ctoN.SaveToBinary(stream);
		}


	}
}
