/*
 * Converts a satellite visibility report between a native memory block, a flat list of strings, a
 * binary stream and a list of child items. The inner class handles one satellite entry of 6 native
 * bytes. The outer class holds a one-byte count plus a fixed block of 32 such entries, and passes
 * each operation to its children in field order. The constructor gives the array the same counter
 * object that svid_cnt stores, and each sequential loader reads svid_cnt before visible.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
	/// SiRF Binary Output Protocol Message SSB Visibility List element
	[DataItem("Visible List", "")]
	public class tSIRF_MSG_SSB_VISIBILITY_LIST_inner : BaseDataItem
	{
		/// uint8: sat PRN id
		[DataItem("SV ID", "sat PRN id")]
		public tSIRF_UINT8 svid = new tSIRF_UINT8();

		/// int16: 
		[DataItem("SV Azimuth", "")]
		public tSIRF_INT16 azimuth = new tSIRF_INT16();

		/// int16: 
		[DataItem("SV Elevation", "")]
		public tSIRF_INT16 elevation = new tSIRF_INT16();

		/// <summary>
		/// Reads each field from a fixed offset: svid at 0, azimuth at 2 and elevation at 4. Offset
		/// 1 is skipped, so the int16 starts on an even byte. fullNativeSize is passed on unchanged
		/// and is not reduced by the offset.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			svid.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			azimuth.FromNative(new IntPtr( (byte*)native.ToPointer() + 2), fullNativeSize);
			elevation.FromNative(new IntPtr( (byte*)native.ToPointer() + 4), fullNativeSize);
		}

		/// <summary>
		/// Uses the same offsets as FromNative, so the two methods must change together or a round
		/// trip misplaces azimuth and elevation.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			svid.ToNative(new IntPtr(native.ToPointer()));
			azimuth.ToNative(new IntPtr( (byte*)native.ToPointer() + 2));
			elevation.ToNative(new IntPtr( (byte*)native.ToPointer() + 4));
		}

		/// <summary>
		/// 6 = 1 byte svid + 1 skipped byte + 2 bytes azimuth + 2 bytes elevation. The outer list
		/// multiplies this by 32.
		/// </summary>
		public override int GetNativeSize()
		{
			return 6;
		}

		/// <summary>
		/// All three fields get the same index pointer, so the order of these calls fixes the order
		/// in which strings are taken. The first failure returns false before the later fields are
		/// loaded.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean LoadFromStringList(IList<string> strings, int* index)
		{
			if (svid.LoadFromStringList(strings, index) == false) return (false);
			if (azimuth.LoadFromStringList(strings, index) == false) return (false);
			if (elevation.LoadFromStringList(strings, index) == false) return (false);

			return (true);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			svid.SaveToStringList(strings);
			azimuth.SaveToStringList(strings);
			elevation.SaveToStringList(strings);

		}

		/// <summary>
		/// Returns false for null or for any object not of this type. It then compares field by
		/// field and stops at the first difference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			tSIRF_MSG_SSB_VISIBILITY_LIST_inner x = obj as tSIRF_MSG_SSB_VISIBILITY_LIST_inner;
			if (x == null) return (false);

			if (svid.Equals(x.svid) == false) return (false);
			if (azimuth.Equals(x.azimuth) == false) return (false);
			if (elevation.Equals(x.elevation) == false) return (false);

			return (true);
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			var res = new List<BaseDataItem>();
			res.Add(this.svid);
			res.Add(this.azimuth);
			res.Add(this.elevation);

			return res;
		}

		/// <summary>
		/// Reads the fields in declaration order and stops at the first child that fails, so
		/// earlier fields may already hold the new values.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (this.svid.LoadFromBinary(stream) == false) return (false);
			if (this.azimuth.LoadFromBinary(stream) == false) return (false);
			if (this.elevation.LoadFromBinary(stream) == false) return (false);

			return (true);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.svid.SaveToBinary(stream);
			this.azimuth.SaveToBinary(stream);
			this.elevation.SaveToBinary(stream);

		}
	};

	/// SiRF Binary Protocol Message SSB Visibility List
	[DataItem("Visible List", "")]
	public class tSIRF_MSG_SSB_VISIBILITY_LIST : BaseDataItem
	{
		/// uint8: number of valid entries in aVis[] element
		[DataItem("Visible SVs", "number of valid entries in aVis[] element")]
		public tSIRF_UINT8 svid_cnt;

		/// Array: visible sat info
		[DataItem("", "visible sat info")]
		public ArrayTypeVariable<tSIRF_MSG_SSB_VISIBILITY_LIST_inner> visible;

		/// <summary>
		/// A single tSIRF_UINT8 instance is stored in svid_cnt and also handed to the array with
		/// capacity 32, so both refer to the same object.
		/// </summary>
		public tSIRF_MSG_SSB_VISIBILITY_LIST()
		{
			var tmp_svid_cnt = new tSIRF_UINT8();
			this.svid_cnt = tmp_svid_cnt;
			this.visible = new ArrayTypeVariable<tSIRF_MSG_SSB_VISIBILITY_LIST_inner>(32, tmp_svid_cnt);
		}

		/// <summary>
		/// The count sits at offset 0 and the entries start at offset 2, which leaves byte 1 before
		/// the first 6-byte entry.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			svid_cnt.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			visible.FromNative(new IntPtr( (byte*)native.ToPointer() + 2), fullNativeSize);
		}

		public override unsafe void ToNative(IntPtr native)
		{
			svid_cnt.ToNative(new IntPtr(native.ToPointer()));
			visible.ToNative(new IntPtr( (byte*)native.ToPointer() + 2));
		}

		/// <summary>
		/// 194 = 2 header bytes + 32 entries × 6 bytes. The constant is the full capacity whatever
		/// svid_cnt holds.
		/// </summary>
		public override int GetNativeSize()
		{
			return 194;
		}

		/// <summary>
		/// svid_cnt is loaded before visible, so the shared counter object already holds the parsed
		/// count when the array loads.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe Boolean LoadFromStringList(IList<string> strings, int* index)
		{
			if (svid_cnt.LoadFromStringList(strings, index) == false) return (false);
			if (visible.LoadFromStringList(strings, index) == false) return (false);

			return (true);
		}

		public override void SaveToStringList(IList<string> strings)
		{
			svid_cnt.SaveToStringList(strings);
			visible.SaveToStringList(strings);

		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(Object obj)
		{
			tSIRF_MSG_SSB_VISIBILITY_LIST x = obj as tSIRF_MSG_SSB_VISIBILITY_LIST;
			if (x == null) return (false);

			if (svid_cnt.Equals(x.svid_cnt) == false) return (false);
			if (visible.Equals(x.visible) == false) return (false);

			return (true);
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			var res = new List<BaseDataItem>();
			res.Add(this.svid_cnt);
			res.Add(this.visible);

			return res;
		}

		/// <summary>
		/// The binary loader keeps the same rule: the count is read first, and a failure there
		/// returns false before the array is touched.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (this.svid_cnt.LoadFromBinary(stream) == false) return (false);
			if (this.visible.LoadFromBinary(stream) == false) return (false);

			return (true);
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			this.svid_cnt.SaveToBinary(stream);
			this.visible.SaveToBinary(stream);

		}
	};

} // namespace Msg
