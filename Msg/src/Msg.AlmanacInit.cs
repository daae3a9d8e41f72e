/*
 * Defines six message payloads. Each one has a fixed native byte layout and converts between that
 * layout and typed member items in four ways: raw memory at explicit byte offsets, a string list
 * walked through a shared index, a sequential binary stream, and a list of child items. Every
 * method visits the members in declaration order, and that order also matches the native offsets.
 * Each Load method stops at the first member that reports failure and returns false. Members
 * loaded before that point keep their new values, and later members keep their old ones.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	/// <summary>
	/// Set Almanac	
	/// 
	/// </summary>
	[DataItemAttribute("Set Almanac", "")]
	public class tMIVOMEX_MSG_SSB_ALM_DATA : BaseDataItem {
		
		/// <summary>
		/// Almanac	
		/// </summary>
		[DataItemAttribute("Almanac", "")]
		public ArrayType<tMIVOMEX_INT16> data = new ArrayType<tMIVOMEX_INT16>(14);
		
		/// <summary>
		/// The field initializer already creates the 14-element INT16 array, so the constructor has
		/// nothing left to set up.
		/// </summary>
		public tMIVOMEX_MSG_SSB_ALM_DATA() {
		}
		
		/// <summary>
		/// The array sits at offset 0 of the record, so the native pointer is used unchanged.
		/// fullNativeSize is passed through as given and is not narrowed to this record's 28 bytes.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.data.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.data.ToNative(nativeMemberStart);
		}
		
		/// <summary>
		/// 14 two-byte INT16 elements give 14 × 2 = 28. The 896 reported by
		/// tMIVOMEX_MSG_SSB_SET_ALMANAC depends on this value, because it is 32 × 28.
		/// </summary>
		public override int GetNativeSize() {
			return 28;
		}
		
		/// <summary>
		/// The index is a pointer so the caller's position in the list is shared across nested
		/// items. The result here is simply the array's own result.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.data.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToStringList(IList<string> strings) {
			this.data.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Equality depends only on the array. A null argument or an object of another type gives
		/// false.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_ALM_DATA objAsSame = obj as tMIVOMEX_MSG_SSB_ALM_DATA;
			if (objAsSame == null) {
				return false;
			}
			if (this.data.Equals(objAsSame.data) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// A new list is built on each call. It holds the array as one child, not its 14 elements.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.data);
			return children;
		}
		
		/// <summary>
		/// The binary form uses no offsets. The array reads from wherever the stream currently is.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.data.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.data.SaveToBinary(stream);
		}
	};
	
	/// <summary>
	/// Set Almanac	
	/// 
	/// </summary>
	[DataItemAttribute("Set Almanac", "")]
	public class tMIVOMEX_MSG_SSB_SET_ALMANAC : BaseDataItem {
		
		/// <summary>
		/// 32 records of 28 bytes each are laid out back to back. Stepping through the elements is
		/// left to the array, and this class only supplies the start address.
		/// </summary>
		public ArrayType< tMIVOMEX_MSG_SSB_ALM_DATA> almanac = new ArrayType< tMIVOMEX_MSG_SSB_ALM_DATA>(32);
		
		public tMIVOMEX_MSG_SSB_SET_ALMANAC() {
		}
		
		/// <summary>
		/// The whole 32-record array starts at offset 0, so no offset arithmetic is needed at this
		/// level.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.almanac.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.almanac.ToNative(nativeMemberStart);
		}
		
		public override int GetNativeSize() {
			// 32 records × 28 bytes = 896. If the element count or the record size changes, this
			// value must change with it.
			return 896;
		}
		
		/// <summary>
		/// Each record, and each INT16 inside it, loads in turn through the same shared index. A
		/// failure at any depth makes this method return false.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.almanac.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToStringList(IList<string> strings) {
			this.almanac.SaveToStringList(strings);
		}
		
		/// <summary>
		/// Comparison is delegated entirely to the array of 32 records.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_SET_ALMANAC objAsSame = obj as tMIVOMEX_MSG_SSB_SET_ALMANAC;
			if (objAsSame == null) {
				return false;
			}
			if (this.almanac.Equals(objAsSame.almanac) == false) {
				return false;
			}
			return true;
		}
		
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.almanac);
			return children;
		}
		
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.almanac.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.almanac.SaveToBinary(stream);
		}
	};
	
	/// <summary>
	/// Holds a single reserved UINT32. It still goes through every conversion, so the native form
	/// always takes its full 4 bytes even though no meaning is attached to the value.
	/// </summary>
	[DataItemAttribute("", "")]
	public class tMIVOMEX_SSB_POWER_UP_INFO : BaseDataItem {
		
		/// <summary>
		/// eserved for future use	
		/// </summary>
		[DataItemAttribute("", "eserved for future use")]
		public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();
		
		public tMIVOMEX_SSB_POWER_UP_INFO() {
		}
		
		/// <summary>
		/// The only member is at offset 0.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.reserved.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.reserved.ToNative(nativeMemberStart);
		}
		
		/// <summary>
		/// 4 is the width of the one UINT32 member.
		/// </summary>
		public override int GetNativeSize() {
			return 4;
		}
		
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.reserved.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToStringList(IList<string> strings) {
			this.reserved.SaveToStringList(strings);
		}
		
		public override bool Equals(object obj) {
			tMIVOMEX_SSB_POWER_UP_INFO objAsSame = obj as tMIVOMEX_SSB_POWER_UP_INFO;
			if (objAsSame == null) {
				return false;
			}
			if (this.reserved.Equals(objAsSame.reserved) == false) {
				return false;
			}
			return true;
		}
		
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.reserved);
			return children;
		}
		
		/// <summary>
		/// The reserved value is read even though it carries no meaning, so later members in the
		/// surrounding stream stay aligned.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.reserved.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.reserved.SaveToBinary(stream);
		}
	};
	
	/// <summary>
	/// SIF_PKT_DATA_EXT	
	/// 
	/// </summary>
	[DataItemAttribute("SIF_PKT_DATA_EXT", "")]
	public class tMIVOMEX_MSG_SSB_SIF_PKT_DATA : BaseDataItem {
		
		/// <summary>
		/// PKT SequenceNo	
		/// pkt Seq Number , starts from 1
		/// </summary>
		[DataItemAttribute("PKT SequenceNo", "pkt Seq Number , starts from 1")]
		public tMIVOMEX_UINT16 pktSeqNo;
		
		/// <summary>
		/// PKT Length	
		/// length of the data following this field
		/// </summary>
		[DataItemAttribute("PKT Length", "length of the data following this field")]
		public tMIVOMEX_UINT16 pktLength;
		
		/// <summary>
		/// PKT Data	
		/// sgee data
		/// </summary>
		[DataItemAttribute("PKT Data", "sgee data")]
		public ArrayTypeVariable< tMIVOMEX_UINT8> pktData;
		
		/// <summary>
		/// A single length item is created and the same instance is stored in pktLength and passed
		/// to the pktData array together with its bound of 400. The field and the array therefore
		/// refer to one object rather than each having their own length.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SIF_PKT_DATA() {
			this.pktSeqNo = new tMIVOMEX_UINT16();
			tMIVOMEX_UINT16 pktLengthTemp = new tMIVOMEX_UINT16();
			this.pktLength = pktLengthTemp;
			this.pktData = new ArrayTypeVariable< tMIVOMEX_UINT8>(400, pktLengthTemp);
		}
		
		/// <summary>
		/// Native layout: pktSeqNo at bytes 0–1, pktLength at bytes 2–3, pktData from byte 4.
		/// pktLength is filled before pktData, so the shared length instance already holds the
		/// value from memory when the array is filled.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.pktSeqNo.FromNative(nativeMemberStart, fullNativeSize);
			// The pointer is cast to byte* so that + 2 moves by 2 bytes rather than by some larger
			// element size. The result is then wrapped back into an IntPtr for the member call.
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 2)).ToPointer());
			this.pktLength.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.pktData.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		/// <summary>
		/// Writes back at the same offsets and in the same order as FromNative, so reading a
		/// written buffer returns the same three members.
		/// </summary>
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.pktSeqNo.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 2)).ToPointer());
			this.pktLength.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.pktData.ToNative(nativeMemberStart);
		}
		
		/// <summary>
		/// 2 + 2 + 400 = 404. This is the maximum layout and does not depend on the value in
		/// pktLength: a length of 50 still reports 404.
		/// </summary>
		public override int GetNativeSize() {
			return 404;
		}
		
		/// <summary>
		/// pktLength is loaded before pktData. Since the array shares that instance, it sees the
		/// newly loaded length when its turn comes. Reordering these two steps would break that.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.pktSeqNo.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.pktLength.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.pktData.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Written in the same order that LoadFromStringList reads, so the output can be loaded
		/// back.
		/// </summary>
		public override void SaveToStringList(IList<string> strings) {
			this.pktSeqNo.SaveToStringList(strings);
			this.pktLength.SaveToStringList(strings);
			this.pktData.SaveToStringList(strings);
		}
		
		/// <summary>
		/// pktLength is compared separately even though pktData holds the same instance. A mismatch
		/// in sequence number or length returns before the array is compared.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_SIF_PKT_DATA objAsSame = obj as tMIVOMEX_MSG_SSB_SIF_PKT_DATA;
			if (objAsSame == null) {
				return false;
			}
			if (this.pktSeqNo.Equals(objAsSame.pktSeqNo) == false) {
				return false;
			}
			if (this.pktLength.Equals(objAsSame.pktLength) == false) {
				return false;
			}
			if (this.pktData.Equals(objAsSame.pktData) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The length item appears here as its own child and is also the instance held by pktData,
		/// so a change made through either one is seen through the other.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.pktSeqNo);
			children.Add(this.pktLength);
			children.Add(this.pktData);
			return children;
		}
		
		/// <summary>
		/// As with the string list, pktLength is read before pktData, so the shared length is
		/// current before the array reads from the stream.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.pktSeqNo.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.pktLength.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.pktData.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Write order matches the load order, so a saved stream reloads member for member.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.pktSeqNo.SaveToBinary(stream);
			this.pktLength.SaveToBinary(stream);
			this.pktData.SaveToBinary(stream);
		}
	};
	
	/// <summary>
	/// Receiver Init
	/// 
	/// </summary>
	[DataItemAttribute("Receiver Init", "")]
	public class tMIVOMEX_MSG_SSB_INITIALIZE : BaseDataItem {
		
		/// <summary>
		/// ECEF X	
		/// Position - X in meters
		/// </summary>
		[DataItemAttribute("ECEF X", "Position - X in meters")]
		public tMIVOMEX_INT32 ecef_x = new tMIVOMEX_INT32();
		
		/// <summary>
		/// ECEF Y	
		/// Position - Y in meters
		/// </summary>
		[DataItemAttribute("ECEF Y", "Position - Y in meters")]
		public tMIVOMEX_INT32 ecef_y = new tMIVOMEX_INT32();
		
		/// <summary>
		/// ECEF Z	
		/// Position - Z in meters
		/// </summary>
		[DataItemAttribute("ECEF Z", "Position - Z in meters")]
		public tMIVOMEX_INT32 ecef_z = new tMIVOMEX_INT32();
		
		/// <summary>
		/// Clock Drift	
		/// Clock Offset in Hz
		/// </summary>
		[DataItemAttribute("Clock Drift", "Clock Offset in Hz")]
		public tMIVOMEX_INT32 clk_offset = new tMIVOMEX_INT32();
		
		/// <summary>
		/// TOW	
		/// GPS Time of Week, in 10ms
		/// </summary>
		[DataItemAttribute("TOW", "GPS Time of Week, in 10ms")]
		public tMIVOMEX_UINT32_S gps_tow = new tMIVOMEX_UINT32_S((double)(100));
		
		/// <summary>
		/// Week Number	
		/// Week number
		/// </summary>
		[DataItemAttribute("Week Number", "Week number")]
		public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
		
		/// <summary>
		/// Channels	
		/// Number of channels
		/// </summary>
		[DataItemAttribute("Channels", "Number of channels")]
		public tMIVOMEX_UINT8 chnl_cnt = new tMIVOMEX_UINT8();
		
		/// <summary>
		/// Reset Config Bitmap	
		/// Restart Configuration
		/// </summary>
		[DataItemAttribute("Reset Config Bitmap", "Restart Configuration")]
		public tMIVOMEX_UINT8 restart_flags = new tMIVOMEX_UINT8();
		
		public tMIVOMEX_MSG_SSB_INITIALIZE() {
		}
		
		/// <summary>
		/// Native layout with no gaps: ecef_x at 0, ecef_y at 4, ecef_z at 8, clk_offset at 12,
		/// gps_tow at 16, gps_week at 20 (2 bytes), chnl_cnt at 22 (1 byte), restart_flags at 23 (1
		/// byte). The last field ends at byte 24.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.ecef_x.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.ecef_y.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 8)).ToPointer());
			this.ecef_z.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 12)).ToPointer());
			this.clk_offset.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 16)).ToPointer());
			// gps_tow was constructed with 100, which matches its 10 ms unit: 100 counts of 10 ms
			// make one second. It still takes 4 bytes here, from 16 to 19.
			this.gps_tow.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 20)).ToPointer());
			this.gps_week.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 22)).ToPointer());
			// The two single-byte fields sit at 22 and 23. Widening gps_week or either byte field
			// would shift these offsets and the value from GetNativeSize.
			this.chnl_cnt.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 23)).ToPointer());
			this.restart_flags.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		/// <summary>
		/// Uses the same offsets as FromNative, so a record written here and read back through
		/// FromNative returns the same eight values.
		/// </summary>
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.ecef_x.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.ecef_y.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 8)).ToPointer());
			this.ecef_z.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 12)).ToPointer());
			this.clk_offset.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 16)).ToPointer());
			this.gps_tow.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 20)).ToPointer());
			this.gps_week.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 22)).ToPointer());
			this.chnl_cnt.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 23)).ToPointer());
			this.restart_flags.ToNative(nativeMemberStart);
		}
		
		/// <summary>
		/// Four INT32 fields (16 bytes) + the 4-byte gps_tow + the 2-byte gps_week + two single
		/// bytes = 24.
		/// </summary>
		public override int GetNativeSize() {
			return 24;
		}
		
		/// <summary>
		/// The string list must hold the eight values in field order. A failure at gps_tow, for
		/// example, leaves the four ECEF and clock values already replaced and the remaining three
		/// unchanged.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.ecef_x.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.ecef_y.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.ecef_z.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.clk_offset.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.gps_tow.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.gps_week.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.chnl_cnt.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.restart_flags.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Appends in the same order that LoadFromStringList consumes, so the list can be read
		/// back.
		/// </summary>
		public override void SaveToStringList(IList<string> strings) {
			this.ecef_x.SaveToStringList(strings);
			this.ecef_y.SaveToStringList(strings);
			this.ecef_z.SaveToStringList(strings);
			this.clk_offset.SaveToStringList(strings);
			this.gps_tow.SaveToStringList(strings);
			this.gps_week.SaveToStringList(strings);
			this.chnl_cnt.SaveToStringList(strings);
			this.restart_flags.SaveToStringList(strings);
		}
		
		/// <summary>
		/// All eight members are compared in layout order, and the first mismatch returns false.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_INITIALIZE objAsSame = obj as tMIVOMEX_MSG_SSB_INITIALIZE;
			if (objAsSame == null) {
				return false;
			}
			if (this.ecef_x.Equals(objAsSame.ecef_x) == false) {
				return false;
			}
			if (this.ecef_y.Equals(objAsSame.ecef_y) == false) {
				return false;
			}
			if (this.ecef_z.Equals(objAsSame.ecef_z) == false) {
				return false;
			}
			if (this.clk_offset.Equals(objAsSame.clk_offset) == false) {
				return false;
			}
			if (this.gps_tow.Equals(objAsSame.gps_tow) == false) {
				return false;
			}
			if (this.gps_week.Equals(objAsSame.gps_week) == false) {
				return false;
			}
			if (this.chnl_cnt.Equals(objAsSame.chnl_cnt) == false) {
				return false;
			}
			if (this.restart_flags.Equals(objAsSame.restart_flags) == false) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The children follow the native offset order, so a consumer walking this list sees the
		/// fields as they lie in memory.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.ecef_x);
			children.Add(this.ecef_y);
			children.Add(this.ecef_z);
			children.Add(this.clk_offset);
			children.Add(this.gps_tow);
			children.Add(this.gps_week);
			children.Add(this.chnl_cnt);
			children.Add(this.restart_flags);
			return children;
		}
		
		/// <summary>
		/// No offsets are used: each member continues from where the previous one stopped in the
		/// stream.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.ecef_x.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.ecef_y.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.ecef_z.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.clk_offset.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.gps_tow.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.gps_week.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.chnl_cnt.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.restart_flags.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.ecef_x.SaveToBinary(stream);
			this.ecef_y.SaveToBinary(stream);
			this.ecef_z.SaveToBinary(stream);
			this.clk_offset.SaveToBinary(stream);
			this.gps_tow.SaveToBinary(stream);
			this.gps_week.SaveToBinary(stream);
			this.chnl_cnt.SaveToBinary(stream);
			this.restart_flags.SaveToBinary(stream);
		}
	};
	
	/// <summary>
	/// Set Low Power Acquisition Parameters	
	/// 
	/// </summary>
	[DataItemAttribute("Set Low Power Acquisition Parameters", "")]
	public class tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS : BaseDataItem {
		
		/// <summary>
		/// Max Off Time	
		/// 
		/// </summary>
		[DataItemAttribute("Max Off Time", "")]
		public tMIVOMEX_UINT32 MaxOffTime = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// Max Search Time	
		/// 
		/// </summary>
		[DataItemAttribute("Max Search Time", "")]
		public tMIVOMEX_UINT32 MaxAcqTime = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// Push-to-Fix Period	
		/// 
		/// </summary>
		[DataItemAttribute("Push-to-Fix Period", "")]
		public tMIVOMEX_UINT32 push_to_fix_period = new tMIVOMEX_UINT32();
		
		/// <summary>
		/// Adaptive Trickle Power	
		/// 
		/// </summary>
		[DataItemAttribute("Adaptive Trickle Power", "")]
		public tMIVOMEX_UINT16 adaptive_tp = new tMIVOMEX_UINT16();
		
		public tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS() {
		}
		
		/// <summary>
		/// Three UINT32 values sit at 0, 4 and 8, and the two-byte adaptive_tp sits at 12. Bytes 14
		/// and 15 are neither read nor written by this method.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.MaxOffTime.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.MaxAcqTime.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 8)).ToPointer());
			this.push_to_fix_period.FromNative(nativeMemberStart, fullNativeSize);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 12)).ToPointer());
			this.adaptive_tp.FromNative(nativeMemberStart, fullNativeSize);
		}
		
		/// <summary>
		/// Writes to the same four offsets as FromNative and leaves bytes 14 and 15 of the buffer
		/// as they were.
		/// </summary>
		public unsafe override void ToNative(IntPtr native) {
			IntPtr nativeMemberStart;
			nativeMemberStart = new IntPtr(native.ToPointer());
			this.MaxOffTime.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 4)).ToPointer());
			this.MaxAcqTime.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 8)).ToPointer());
			this.push_to_fix_period.ToNative(nativeMemberStart);
			nativeMemberStart = new IntPtr(((IntPtr)(((byte*)native.ToPointer()) + 12)).ToPointer());
			this.adaptive_tp.ToNative(nativeMemberStart);
		}
		
		/// <summary>
		/// 16, not the 4 + 4 + 4 + 2 = 14 bytes the members take. This matches a layout rounded up
		/// to a multiple of 4, and the two bytes after adaptive_tp belong to the record's size.
		/// </summary>
		public override int GetNativeSize() {
			return 16;
		}
		
		/// <summary>
		/// Values are taken in field order from the shared index. Stopping early leaves the earlier
		/// time values already replaced.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<string> strings, int* index) {
			if (this.MaxOffTime.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.MaxAcqTime.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.push_to_fix_period.LoadFromStringList(strings, index) == false) {
				return false;
			}
			if (this.adaptive_tp.LoadFromStringList(strings, index) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToStringList(IList<string> strings) {
			this.MaxOffTime.SaveToStringList(strings);
			this.MaxAcqTime.SaveToStringList(strings);
			this.push_to_fix_period.SaveToStringList(strings);
			this.adaptive_tp.SaveToStringList(strings);
		}
		
		/// <summary>
		/// The three time values are compared before adaptive_tp, and the first difference returns
		/// false.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS objAsSame = obj as tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS;
			if (objAsSame == null) {
				return false;
			}
			if (this.MaxOffTime.Equals(objAsSame.MaxOffTime) == false) {
				return false;
			}
			if (this.MaxAcqTime.Equals(objAsSame.MaxAcqTime) == false) {
				return false;
			}
			if (this.push_to_fix_period.Equals(objAsSame.push_to_fix_period) == false) {
				return false;
			}
			if (this.adaptive_tp.Equals(objAsSame.adaptive_tp) == false) {
				return false;
			}
			return true;
		}
		
		public override IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> children = new List<BaseDataItem>();
			children.Add(this.MaxOffTime);
			children.Add(this.MaxAcqTime);
			children.Add(this.push_to_fix_period);
			children.Add(this.adaptive_tp);
			return children;
		}
		
		/// <summary>
		/// Reads 4 + 4 + 4 + 2 member values in sequence. Nothing is read for the two extra native
		/// bytes, so the binary form has no equivalent of them.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			if (this.MaxOffTime.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.MaxAcqTime.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.push_to_fix_period.LoadFromBinary(stream) == false) {
				return false;
			}
			if (this.adaptive_tp.LoadFromBinary(stream) == false) {
				return false;
			}
			return true;
		}
		
		public override void SaveToBinary(BinaryReaderWriter stream) {
			this.MaxOffTime.SaveToBinary(stream);
			this.MaxAcqTime.SaveToBinary(stream);
			this.push_to_fix_period.SaveToBinary(stream);
			this.adaptive_tp.SaveToBinary(stream);
		}
	};
}
