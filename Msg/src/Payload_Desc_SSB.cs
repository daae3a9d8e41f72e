/*
 * Maps fixed-layout native message payloads to managed field objects and back, one class per
 * payload. Each class reaches its fields four ways: by explicit byte offsets into raw memory
 * (FromNative/ToNative), by a sequential list of strings, by a sequential binary stream, and by
 * field-by-field comparison. Offsets include gap bytes that line multi-byte fields up on even or
 * four-byte boundaries, while the string and binary paths only walk the fields in declaration
 * order. One payload nests another: a count byte followed by up to 32 copies of a 20-byte record.
 */
using System;
using System.Collections.Generic;

namespace Msg {

	/// <summary>
	/// Four-byte payload laid out as one byte at offset 0, one byte at offset 1 and a 16-bit value
	/// at offset 2, with no gaps.
	/// </summary>
	[DataItem("Power Mode Request_MPM_REQ_Vers1", "")]
	public class tMIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ : BaseDataItem {
		[DataItem("Reserved", "")]
		public tMIVOMEX_UINT8 microPowerRequestTimeOut = new tMIVOMEX_UINT8();
		public tMIVOMEX_UINT8 microPowerRequestControl = new tMIVOMEX_UINT8();
		public tMIVOMEX_UINT16 reserved = new tMIVOMEX_UINT16();

		/// <summary>
		/// Each address is the base pointer cast to byte* plus a byte count, so offsets are in
		/// bytes regardless of field type; fullNativeSize is handed unchanged to every child.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			
			microPowerRequestTimeOut.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			microPowerRequestControl.FromNative((IntPtr)((byte*)native.ToPointer()+1), fullNativeSize);
			reserved.FromNative((IntPtr)((byte*)native.ToPointer()+2), fullNativeSize);
		}
		/// <summary>
		/// Writes to the same offsets FromNative reads, so a ToNative followed by FromNative on the
		/// same buffer restores the fields.
		/// </summary>
		public unsafe override void ToNative(System.IntPtr native) {
			
			microPowerRequestTimeOut.ToNative(new IntPtr(native.ToPointer()));
			microPowerRequestControl.ToNative((IntPtr)((byte*)native.ToPointer()+1));
			reserved.ToNative((IntPtr)((byte*)native.ToPointer()+2));
		}
		/// <summary>
		/// 1 + 1 + 2 = 4; the offsets leave no gap bytes.
		/// </summary>
		public override int GetNativeSize() {
			return 4;
		}
		/// <summary>
		/// The shared index pointer is advanced by each child in turn; on the first child that
		/// fails the method returns false, and fields loaded before it keep their new values.
		/// </summary>
		public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			
			if (!microPowerRequestTimeOut.LoadFromStringList(strings, index)) return false;
			if (!microPowerRequestControl.LoadFromStringList(strings, index)) return false;
			if (!reserved.LoadFromStringList(strings, index)) return false;
			return true;
		}
		/// <summary>
		/// Appends in the same field order LoadFromStringList consumes, so saved output can be read
		/// back from the same starting index.
		/// </summary>
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			
			microPowerRequestTimeOut.SaveToStringList(strings);
			microPowerRequestControl.SaveToStringList(strings);
			reserved.SaveToStringList(strings);
		}
		/// <summary>
		/// Null or an object that is not this type gives false; otherwise every field must compare
		/// equal through its own Equals.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ data = obj as tMIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ;
			if (data == null) return false;
			
			if (!this.microPowerRequestTimeOut.Equals(data.microPowerRequestTimeOut)) return false;
			if (!this.microPowerRequestControl.Equals(data.microPowerRequestControl)) return false;
			if (!this.reserved.Equals(data.reserved)) return false;
			return true;
		}
		/// <summary>
		/// Builds a new list on each call, holding the fields in declaration order.
		/// </summary>
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.microPowerRequestTimeOut);
			items.Add(this.microPowerRequestControl);
			items.Add(this.reserved);
			return items;
		}
		/// <summary>
		/// Reads fields back to back from the stream's current position; byte offsets play no part
		/// here.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			
			if (!microPowerRequestTimeOut.LoadFromBinary(stream)) return false;
			if (!microPowerRequestControl.LoadFromBinary(stream)) return false;
			if (!reserved.LoadFromBinary(stream)) return false;
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream) {
			
			microPowerRequestTimeOut.SaveToBinary(stream);
			microPowerRequestControl.SaveToBinary(stream);
			reserved.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// One 20-byte record. Offset 1 is a gap so the 16-bit toe starts at 2, iodc follows at 4, two
	/// single bytes sit at 6 and 7, an 11-byte array fills 8 through 18, and the last byte is at
	/// 19.
	/// </summary>
	[DataItem("Set Auxiliary Navigation Model Parameters-TBD", "")]
	public class tMIVOMEX_MSG_SSB_AUXILIARY_NAV_PARAMS : BaseDataItem {
		[DataItem("1st NAVMODEL_SV_PRN_NUM", "Satellite ID number for the NAVMODEL")]
		public tMIVOMEX_UINT8 svid = new tMIVOMEX_UINT8();
		[DataItem("1st NAVMODEL_TOE", "Time of Ephemeris of the NAVMODEL")]
		public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();
		[DataItem("1st NAVMODEL_IODC", "Issue of Data, Clock of the NAVMODEL")]
		public tMIVOMEX_UINT16 iodc = new tMIVOMEX_UINT16();
		[DataItem("1st NAVMODEL_SF1_L2_INFO", "")]
		public tMIVOMEX_UINT8 sf1_l2_info = new tMIVOMEX_UINT8();
		[DataItem("1st NAVMODEL_SF1_SV_HEALTH", "")]
		public tMIVOMEX_UINT8 sf1_sv_health = new tMIVOMEX_UINT8();
		[DataItem("1st NAVMODEL_SF1_RESERVED 1st ", "")]
		public ArrayType<tMIVOMEX_UINT8> sf1_reserved = new ArrayType<tMIVOMEX_UINT8>(11);
		[DataItem("1st NAVMODEL_SF1_RESERVED 2nd ", "")]
		public tMIVOMEX_UINT8 sf1_aodo_fit_interval = new tMIVOMEX_UINT8();

		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			
			svid.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			// Byte 1 is never read or written by any field; toe begins on the next even offset.
			toe.FromNative((IntPtr)((byte*)native.ToPointer()+2), fullNativeSize);
			iodc.FromNative((IntPtr)((byte*)native.ToPointer()+4), fullNativeSize);
			sf1_l2_info.FromNative((IntPtr)((byte*)native.ToPointer()+6), fullNativeSize);
			sf1_sv_health.FromNative((IntPtr)((byte*)native.ToPointer()+7), fullNativeSize);
			// The 11-element byte array occupies offsets 8 to 18, which is why the following field
			// is at 8 + 11 = 19.
			sf1_reserved.FromNative((IntPtr)((byte*)native.ToPointer()+8), fullNativeSize);
			sf1_aodo_fit_interval.FromNative((IntPtr)((byte*)native.ToPointer()+19), fullNativeSize);
		}
		public unsafe override void ToNative(System.IntPtr native) {
			
			svid.ToNative(new IntPtr(native.ToPointer()));
			toe.ToNative((IntPtr)((byte*)native.ToPointer()+2));
			iodc.ToNative((IntPtr)((byte*)native.ToPointer()+4));
			sf1_l2_info.ToNative((IntPtr)((byte*)native.ToPointer()+6));
			sf1_sv_health.ToNative((IntPtr)((byte*)native.ToPointer()+7));
			sf1_reserved.ToNative((IntPtr)((byte*)native.ToPointer()+8));
			sf1_aodo_fit_interval.ToNative((IntPtr)((byte*)native.ToPointer()+19));
		}
		/// <summary>
		/// 19 + 1 = 20, the gap byte at offset 1 included; the container below multiplies this size
		/// by 32.
		/// </summary>
		public override int GetNativeSize() {
			return 20;
		}
		/// <summary>
		/// String order follows declaration order, and the array consumes as many entries as its
		/// own loader takes.
		/// </summary>
		public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			
			if (!svid.LoadFromStringList(strings, index)) return false;
			if (!toe.LoadFromStringList(strings, index)) return false;
			if (!iodc.LoadFromStringList(strings, index)) return false;
			if (!sf1_l2_info.LoadFromStringList(strings, index)) return false;
			if (!sf1_sv_health.LoadFromStringList(strings, index)) return false;
			if (!sf1_reserved.LoadFromStringList(strings, index)) return false;
			if (!sf1_aodo_fit_interval.LoadFromStringList(strings, index)) return false;
			return true;
		}
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			
			svid.SaveToStringList(strings);
			toe.SaveToStringList(strings);
			iodc.SaveToStringList(strings);
			sf1_l2_info.SaveToStringList(strings);
			sf1_sv_health.SaveToStringList(strings);
			sf1_reserved.SaveToStringList(strings);
			sf1_aodo_fit_interval.SaveToStringList(strings);
		}
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_AUXILIARY_NAV_PARAMS data = obj as tMIVOMEX_MSG_SSB_AUXILIARY_NAV_PARAMS;
			if (data == null) return false;
			
			if (!this.svid.Equals(data.svid)) return false;
			if (!this.toe.Equals(data.toe)) return false;
			if (!this.iodc.Equals(data.iodc)) return false;
			if (!this.sf1_l2_info.Equals(data.sf1_l2_info)) return false;
			if (!this.sf1_sv_health.Equals(data.sf1_sv_health)) return false;
			if (!this.sf1_reserved.Equals(data.sf1_reserved)) return false;
			if (!this.sf1_aodo_fit_interval.Equals(data.sf1_aodo_fit_interval)) return false;
			return true;
		}
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.svid);
			items.Add(this.toe);
			items.Add(this.iodc);
			items.Add(this.sf1_l2_info);
			items.Add(this.sf1_sv_health);
			items.Add(this.sf1_reserved);
			items.Add(this.sf1_aodo_fit_interval);
			return items;
		}
		/// <summary>
		/// The stream is passed straight to each child in order, so this class itself reads nothing
		/// for the offset-1 gap.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			
			if (!svid.LoadFromBinary(stream)) return false;
			if (!toe.LoadFromBinary(stream)) return false;
			if (!iodc.LoadFromBinary(stream)) return false;
			if (!sf1_l2_info.LoadFromBinary(stream)) return false;
			if (!sf1_sv_health.LoadFromBinary(stream)) return false;
			if (!sf1_reserved.LoadFromBinary(stream)) return false;
			if (!sf1_aodo_fit_interval.LoadFromBinary(stream)) return false;
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream) {
			
			svid.SaveToBinary(stream);
			toe.SaveToBinary(stream);
			iodc.SaveToBinary(stream);
			sf1_l2_info.SaveToBinary(stream);
			sf1_sv_health.SaveToBinary(stream);
			sf1_reserved.SaveToBinary(stream);
			sf1_aodo_fit_interval.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Payload made of a count byte at offset 0, a gap byte at 1, and from offset 2 a
	/// variable-length array of the 20-byte records above.
	/// </summary>
	[DataItem("Set Auxiliary Navigation Model Parameters-TBD", "")]
	public class tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS : BaseDataItem {
		[DataItem("NUM_SVS", "Number of satellites")]
		public tMIVOMEX_UINT8 num_sv = new tMIVOMEX_UINT8();
		/// <summary>
		/// Left unassigned here because its construction needs num_sv as an argument; the
		/// constructor assigns it.
		/// </summary>
		public ArrayTypeVariable<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_PARAMS> set_aux_nav_model_params;
		/// <summary>
		/// Field initializers run before the constructor body, so num_sv already holds an instance
		/// when it is passed in. The array receives the num_sv object itself rather than its
		/// current value, and 32 is the capacity argument.
		/// </summary>
		public tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS() {
			set_aux_nav_model_params = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_AUXILIARY_NAV_PARAMS>(32, num_sv);
		}

		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			
			num_sv.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			// The array starts at offset 2, leaving byte 1 unused after the one-byte count.
			set_aux_nav_model_params.FromNative((IntPtr)((byte*)native.ToPointer()+2), fullNativeSize);
		}
		public unsafe override void ToNative(System.IntPtr native) {
			
			num_sv.ToNative(new IntPtr(native.ToPointer()));
			set_aux_nav_model_params.ToNative((IntPtr)((byte*)native.ToPointer()+2));
		}
		/// <summary>
		/// 2 + 32 × 20 = 642, so the native size always reserves room for 32 records, whatever
		/// count num_sv holds.
		/// </summary>
		public override int GetNativeSize() {
			return 642;
		}
		public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			
			// num_sv is loaded before the array, here and in LoadFromBinary, so the count object
			// the array was built with is already set when the array loads.
			if (!num_sv.LoadFromStringList(strings, index)) return false;
			if (!set_aux_nav_model_params.LoadFromStringList(strings, index)) return false;
			return true;
		}
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			
			num_sv.SaveToStringList(strings);
			set_aux_nav_model_params.SaveToStringList(strings);
		}
		/// <summary>
		/// The count and the array are compared separately; both must match.
		/// </summary>
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS data = obj as tMIVOMEX_MSG_SSB_SET_AUXILIARY_NAV_PARAMS;
			if (data == null) return false;
			
			if (!this.num_sv.Equals(data.num_sv)) return false;
			if (!this.set_aux_nav_model_params.Equals(data.set_aux_nav_model_params)) return false;
			return true;
		}
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.num_sv);
			items.Add(this.set_aux_nav_model_params);
			return items;
		}
		/// <summary>
		/// The same order as the string path: count first, then the records.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			
			if (!num_sv.LoadFromBinary(stream)) return false;
			if (!set_aux_nav_model_params.LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes the count before the array, matching the order LoadFromBinary expects.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream) {
			
			num_sv.SaveToBinary(stream);
			set_aux_nav_model_params.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Four signed one-byte fields at offsets 0 to 3, with no gaps and a total size of 4.
	/// </summary>
	[DataItem("Clear TSX Table (Frac-N)", "")]
	public class tMIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN : BaseDataItem {
		[DataItem("Clear Number of Measurements in all bins", "")]
		public tMIVOMEX_INT8 FlagClearColumn1 = new tMIVOMEX_INT8();
		[DataItem("Clear Index in all bins", "")]
		public tMIVOMEX_INT8 FlagClearColumn2 = new tMIVOMEX_INT8();
		[DataItem("Clear Clock Drift (PPB) in all bins", "")]
		public tMIVOMEX_INT8 FlagClearColumn3 = new tMIVOMEX_INT8();
		[DataItem("Clear 'eMean' in all bins", "")]
		public tMIVOMEX_INT8 FlagClearColumn4 = new tMIVOMEX_INT8();

		/// <summary>
		/// Consecutive offsets 0, 1, 2 and 3 follow from every field being one byte wide.
		/// </summary>
		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			
			FlagClearColumn1.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			FlagClearColumn2.FromNative((IntPtr)((byte*)native.ToPointer()+1), fullNativeSize);
			FlagClearColumn3.FromNative((IntPtr)((byte*)native.ToPointer()+2), fullNativeSize);
			FlagClearColumn4.FromNative((IntPtr)((byte*)native.ToPointer()+3), fullNativeSize);
		}
		public unsafe override void ToNative(System.IntPtr native) {
			
			FlagClearColumn1.ToNative(new IntPtr(native.ToPointer()));
			FlagClearColumn2.ToNative((IntPtr)((byte*)native.ToPointer()+1));
			FlagClearColumn3.ToNative((IntPtr)((byte*)native.ToPointer()+2));
			FlagClearColumn4.ToNative((IntPtr)((byte*)native.ToPointer()+3));
		}
		public override int GetNativeSize() {
			return 4;
		}
		/// <summary>
		/// Stops at the first field that fails to load and returns false.
		/// </summary>
		public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			
			if (!FlagClearColumn1.LoadFromStringList(strings, index)) return false;
			if (!FlagClearColumn2.LoadFromStringList(strings, index)) return false;
			if (!FlagClearColumn3.LoadFromStringList(strings, index)) return false;
			if (!FlagClearColumn4.LoadFromStringList(strings, index)) return false;
			return true;
		}
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			
			FlagClearColumn1.SaveToStringList(strings);
			FlagClearColumn2.SaveToStringList(strings);
			FlagClearColumn3.SaveToStringList(strings);
			FlagClearColumn4.SaveToStringList(strings);
		}
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN data = obj as tMIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN;
			if (data == null) return false;
			
			if (!this.FlagClearColumn1.Equals(data.FlagClearColumn1)) return false;
			if (!this.FlagClearColumn2.Equals(data.FlagClearColumn2)) return false;
			if (!this.FlagClearColumn3.Equals(data.FlagClearColumn3)) return false;
			if (!this.FlagClearColumn4.Equals(data.FlagClearColumn4)) return false;
			return true;
		}
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.FlagClearColumn1);
			items.Add(this.FlagClearColumn2);
			items.Add(this.FlagClearColumn3);
			items.Add(this.FlagClearColumn4);
			return items;
		}
		/// <summary>
		/// Reads the four flags in declaration order from the stream.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			
			if (!FlagClearColumn1.LoadFromBinary(stream)) return false;
			if (!FlagClearColumn2.LoadFromBinary(stream)) return false;
			if (!FlagClearColumn3.LoadFromBinary(stream)) return false;
			if (!FlagClearColumn4.LoadFromBinary(stream)) return false;
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream) {
			
			FlagClearColumn1.SaveToBinary(stream);
			FlagClearColumn2.SaveToBinary(stream);
			FlagClearColumn3.SaveToBinary(stream);
			FlagClearColumn4.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// Twelve-byte payload: one byte at 0, three gap bytes so the 32-bit freq starts at 4, one byte
	/// at 8, and three trailing bytes after it.
	/// </summary>
	[DataItem("DGPS Source", "")]
	public class tMIVOMEX_MSG_SSB_SET_DGPS_SOURCE : BaseDataItem {
		[DataItem("DGPS Source", "")]
		public tMIVOMEX_UINT8 src = new tMIVOMEX_UINT8();
		[DataItem("Internal Beacon Frequency", "unused")]
		public tMIVOMEX_UINT32 freq = new tMIVOMEX_UINT32();
		[DataItem("Internal Beacon Bit Rate", "unused")]
		public tMIVOMEX_UINT8 bit_rate = new tMIVOMEX_UINT8();

		public unsafe override void FromNative(IntPtr native, int fullNativeSize) {
			
			src.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
			// Bytes 1 to 3 are skipped so the four-byte field starts on a four-byte boundary.
			freq.FromNative((IntPtr)((byte*)native.ToPointer()+4), fullNativeSize);
			// bit_rate follows at 4 + 4 = 8.
			bit_rate.FromNative((IntPtr)((byte*)native.ToPointer()+8), fullNativeSize);
		}
		public unsafe override void ToNative(System.IntPtr native) {
			
			src.ToNative(new IntPtr(native.ToPointer()));
			freq.ToNative((IntPtr)((byte*)native.ToPointer()+4));
			bit_rate.ToNative((IntPtr)((byte*)native.ToPointer()+8));
		}
		/// <summary>
		/// 8 + 1 = 9 bytes of fields, rounded up to 12, a multiple of the four-byte field's size;
		/// the last three bytes are not mapped.
		/// </summary>
		public override int GetNativeSize() {
			return 12;
		}
		/// <summary>
		/// Consumes three entries in src, freq, bit_rate order, including the two fields labelled
		/// as unused.
		/// </summary>
		public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
			
			if (!src.LoadFromStringList(strings, index)) return false;
			if (!freq.LoadFromStringList(strings, index)) return false;
			if (!bit_rate.LoadFromStringList(strings, index)) return false;
			return true;
		}
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
			
			src.SaveToStringList(strings);
			freq.SaveToStringList(strings);
			bit_rate.SaveToStringList(strings);
		}
		public override bool Equals(object obj) {
			tMIVOMEX_MSG_SSB_SET_DGPS_SOURCE data = obj as tMIVOMEX_MSG_SSB_SET_DGPS_SOURCE;
			if (data == null) return false;
			
			if (!this.src.Equals(data.src)) return false;
			if (!this.freq.Equals(data.freq)) return false;
			if (!this.bit_rate.Equals(data.bit_rate)) return false;
			return true;
		}
		public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(this.src);
			items.Add(this.freq);
			items.Add(this.bit_rate);
			return items;
		}
		/// <summary>
		/// Reads the fields back to back, so none of the gap bytes in the native layout are read at
		/// this level.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream) {
			
			if (!src.LoadFromBinary(stream)) return false;
			if (!freq.LoadFromBinary(stream)) return false;
			if (!bit_rate.LoadFromBinary(stream)) return false;
			return true;
		}
		public override void SaveToBinary(BinaryReaderWriter stream) {
			
			src.SaveToBinary(stream);
			freq.SaveToBinary(stream);
			bit_rate.SaveToBinary(stream);
		}
	}

}
