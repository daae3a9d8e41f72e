/*
 * Converts one satellite state record (svid, position and velocity vectors, clock bias and drift,
 * variances, iono and status) between an 88-byte native buffer, a flat list of strings and a
 * binary stream. pos and vel are three-element arrays handled as single child items, so each
 * conversion treats them as one step among nine. Every method walks the fields in declaration
 * order and delegates to each field's own item type; native reads and writes use fixed byte
 * offsets that must match between FromNative and ToNative, and loads stop at the first failing
 * field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Msg;

namespace Msg {
	/// <summary>
	/// Partial Geotag Conversion Request - 
	/// </summary>
	[DataItem("Partial Geotag Conversion Request", "")]
	public class tMIVOMEX_MSG_SSB_PARTPOS_SVSTATE : BaseDataItem
	{
		/// <summary>
		/// Svid
		/// </summary>
		[DataItem("Svid", @"Acquired satellite id")]
		public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();

		/// <summary>
		/// Pos0
		/// </summary>
		[DataItem("Pos0", @"Satellite position vector")]
		public ArrayType<tMIVOMEX_DOUBLE> pos = new ArrayType<tMIVOMEX_DOUBLE>(3);

		/// <summary>
		/// Pos1
		/// </summary>
		[DataItem("Pos1", @"Satellite velocity vector")]
		public ArrayType<tMIVOMEX_DOUBLE> vel = new ArrayType<tMIVOMEX_DOUBLE>(3);

		/// <summary>
		/// Pos2
		/// </summary>
		[DataItem("Pos2", @"Clock Bias")]
		public tMIVOMEX_DOUBLE clk_bias = new tMIVOMEX_DOUBLE();

		/// <summary>
		/// Vel0
		/// </summary>
		[DataItem("Vel0", @"Clock Drift")]
		public tMIVOMEX_FLOAT clk_drift = new tMIVOMEX_FLOAT();

		/// <summary>
		/// Vel1
		/// </summary>
		[DataItem("Vel1", @"Position Variance")]
		public tMIVOMEX_FLOAT pos_var = new tMIVOMEX_FLOAT();

		/// <summary>
		/// Vel2
		/// </summary>
		[DataItem("Vel2", @"Clock Variance")]
		public tMIVOMEX_FLOAT clk_var = new tMIVOMEX_FLOAT();

		/// <summary>
		/// Clk_bias
		/// </summary>
		[DataItem("Clk_bias", @"Ionospheric error")]
		public tMIVOMEX_FLOAT iono = new tMIVOMEX_FLOAT();

		/// <summary>
		/// Clk_drift
		/// </summary>
		[DataItem("Clk_drift", @"Status 0 - SVSTATE_NO_DATA")]
		public tMIVOMEX_UINT8 status = new tMIVOMEX_UINT8();

		/// <summary>
		/// Each field is read from a fixed offset from native, and every field receives the full
		/// buffer size unchanged rather than the bytes left after its offset.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr ptr0 = new IntPtr(native.ToPointer());
			this.svid.FromNative(ptr0, fullNativeSize);
			// Bytes 1 to 7 after svid are skipped, so pos starts on an 8-byte boundary; it holds
			// three 8-byte values and ends at 8 + 3 × 8 = 32.
			IntPtr ptr7 = new IntPtr(((byte*)native.ToPointer()) + 8);
			this.pos.FromNative(ptr7, fullNativeSize);
			// vel follows pos directly and ends at 32 + 24 = 56.
			IntPtr ptr6 = new IntPtr(((byte*)native.ToPointer()) + 32);
			this.vel.FromNative(ptr6, fullNativeSize);
			// clk_bias takes bytes 56 to 63, the last 8-byte field.
			IntPtr ptr5 = new IntPtr(((byte*)native.ToPointer()) + 56);
			this.clk_bias.FromNative(ptr5, fullNativeSize);
			// The four float fields sit back to back at 64, 68, 72 and 76, 4 bytes each.
			IntPtr ptr4 = new IntPtr(((byte*)native.ToPointer()) + 64);
			this.clk_drift.FromNative(ptr4, fullNativeSize);
			IntPtr ptr3 = new IntPtr(((byte*)native.ToPointer()) + 68);
			this.pos_var.FromNative(ptr3, fullNativeSize);
			IntPtr ptr2 = new IntPtr(((byte*)native.ToPointer()) + 72);
			this.clk_var.FromNative(ptr2, fullNativeSize);
			IntPtr ptr1 = new IntPtr(((byte*)native.ToPointer()) + 76);
			this.iono.FromNative(ptr1, fullNativeSize);
			// status is last at 80; bytes from 81 up to the reported size of 88 are never read or
			// written here.
			IntPtr ptr = new IntPtr(((byte*)native.ToPointer()) + 80);
			this.status.FromNative(ptr, fullNativeSize);
		}

		/// <summary>
		/// Writes with the same offsets as FromNative, field for field; a layout change must be
		/// made in both methods and in GetNativeSize.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr ptr0 = new IntPtr(native.ToPointer());
			this.svid.ToNative(ptr0);
			IntPtr ptr7 = new IntPtr(((byte*)native.ToPointer()) + 8);
			this.pos.ToNative(ptr7);
			IntPtr ptr6 = new IntPtr(((byte*)native.ToPointer()) + 32);
			this.vel.ToNative(ptr6);
			IntPtr ptr5 = new IntPtr(((byte*)native.ToPointer()) + 56);
			this.clk_bias.ToNative(ptr5);
			IntPtr ptr4 = new IntPtr(((byte*)native.ToPointer()) + 64);
			this.clk_drift.ToNative(ptr4);
			IntPtr ptr3 = new IntPtr(((byte*)native.ToPointer()) + 68);
			this.pos_var.ToNative(ptr3);
			IntPtr ptr2 = new IntPtr(((byte*)native.ToPointer()) + 72);
			this.clk_var.ToNative(ptr2);
			IntPtr ptr1 = new IntPtr(((byte*)native.ToPointer()) + 76);
			this.iono.ToNative(ptr1);
			IntPtr ptr = new IntPtr(((byte*)native.ToPointer()) + 80);
			this.status.ToNative(ptr);
		}

		public override int GetNativeSize()
		{
			// Field data ends at byte 81, and the reported size is 88, the next multiple of 8.
			return 88;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			// All nine items, including the two arrays, get the same index pointer, so where each
			// reads depends on this order. The first failure returns false at once, leaving
			// earlier fields with their new values and later ones unchanged.
			if (!this.svid.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.pos.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.vel.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.clk_bias.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.clk_drift.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.pos_var.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.clk_var.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.iono.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!this.status.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			// Appends in the order LoadFromStringList reads, so a saved list loads back into the
			// same fields.
			this.svid.SaveToStringList(strings);
			this.pos.SaveToStringList(strings);
			this.vel.SaveToStringList(strings);
			this.clk_bias.SaveToStringList(strings);
			this.clk_drift.SaveToStringList(strings);
			this.pos_var.SaveToStringList(strings);
			this.clk_var.SaveToStringList(strings);
			this.iono.SaveToStringList(strings);
			this.status.SaveToStringList(strings);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument or one of another type gives false; otherwise the first mismatch,
			// including any in the pos or vel arrays, ends the check.
			tMIVOMEX_MSG_SSB_PARTPOS_SVSTATE typedObj = (obj as tMIVOMEX_MSG_SSB_PARTPOS_SVSTATE);
			if (typedObj == null)
			{
				return false;
			}
			if (!this.svid.Equals(typedObj.svid))
			{
				return false;
			}
			if (!this.pos.Equals(typedObj.pos))
			{
				return false;
			}
			if (!this.vel.Equals(typedObj.vel))
			{
				return false;
			}
			if (!this.clk_bias.Equals(typedObj.clk_bias))
			{
				return false;
			}
			if (!this.clk_drift.Equals(typedObj.clk_drift))
			{
				return false;
			}
			if (!this.pos_var.Equals(typedObj.pos_var))
			{
				return false;
			}
			if (!this.clk_var.Equals(typedObj.clk_var))
			{
				return false;
			}
			if (!this.iono.Equals(typedObj.iono))
			{
				return false;
			}
			if (!this.status.Equals(typedObj.status))
			{
				return false;
			}
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			// Builds a new list on each call with the live field objects, nine entries with each
			// array counted once, so changes made through it change this item.
			List<BaseDataItem> childItems = new List<BaseDataItem>();
			childItems.Add(this.svid);
			childItems.Add(this.pos);
			childItems.Add(this.vel);
			childItems.Add(this.clk_bias);
			childItems.Add(this.clk_drift);
			childItems.Add(this.pos_var);
			childItems.Add(this.clk_var);
			childItems.Add(this.iono);
			childItems.Add(this.status);
			return childItems;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Must read in the order SaveToBinary writes; returns false as soon as one field
			// fails.
			if (!this.svid.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.pos.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.vel.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.clk_bias.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.clk_drift.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.pos_var.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.clk_var.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.iono.LoadFromBinary(stream))
			{
				return false;
			}
			if (!this.status.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			// Writes no separators here, so reordering these calls would shift every later field
			// on reload.
			this.svid.SaveToBinary(stream);
			this.pos.SaveToBinary(stream);
			this.vel.SaveToBinary(stream);
			this.clk_bias.SaveToBinary(stream);
			this.clk_drift.SaveToBinary(stream);
			this.pos_var.SaveToBinary(stream);
			this.clk_var.SaveToBinary(stream);
			this.iono.SaveToBinary(stream);
			this.status.SaveToBinary(stream);
		}


	}
}
