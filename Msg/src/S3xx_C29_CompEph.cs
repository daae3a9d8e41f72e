/*
 * Converts two fixed-layout records between three forms: unmanaged memory, a list of strings and a
 * sequential binary stream. The outer 88-byte record embeds the 60-byte packed record at offset 0
 * and appends twelve scalar fields. Each class converts only its own fields and hands nested items
 * to their own methods, passing a pointer, the shared string index or the same stream. Native
 * copies put each field at a hard-coded byte offset. The string and binary forms depend only on
 * the order of calls, which follows the order in which the fields are declared.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
	#region 子数据项
	/// <summary>
	/// Packed 60-byte record with no padding: two groups of three 32-bit values, a 15-entry array
	/// of 16-bit values, then two groups of three signed bytes.
	/// </summary>
	[DataItemAttribute("","")]
	public class tCOMPRESSED_SAT_STATE_PACKED : BaseDataItem
	{
		/// <summary>
		/// First group, bytes 0–11: radius1 at 0, latitude1 at 4, longitude1 at 8. Only the
		/// latitudes are signed, so changing a field's type changes how the stored bits are read.
		/// </summary>
		public tSIRF_UINT32 radius1 = new tSIRF_UINT32();
		public tSIRF_INT32 latitude1 = new tSIRF_INT32();
		public tSIRF_UINT32 longitude1 = new tSIRF_UINT32();
		/// <summary>
		/// Second group repeats the first group's types, four bytes apart, at bytes 12–23.
		/// </summary>
		public tSIRF_UINT32 radius2 = new tSIRF_UINT32();
		public tSIRF_INT32 latitude2 = new tSIRF_INT32();
		public tSIRF_UINT32 longitude2 = new tSIRF_UINT32();
		/// <summary>
		/// Fixed at 15 entries of 2 bytes, filling bytes 24–53. Changing the count shifts every
		/// later offset and the total size, which are written as literals below.
		/// </summary>
		public ArrayType<tSIRF_INT16> g_corr = new ArrayType<tSIRF_INT16>(15);
		/// <summary>
		/// Six signed bytes at 54–59: cx1, cy1 and cz1 follow g_corr directly, and cx2, cy2 and cz2
		/// end the record at byte 59.
		/// </summary>
		public tSIRF_INT8 cx1 = new tSIRF_INT8();
		public tSIRF_INT8 cy1 = new tSIRF_INT8();
		public tSIRF_INT8 cz1 = new tSIRF_INT8();
		public tSIRF_INT8 cx2 = new tSIRF_INT8();
		public tSIRF_INT8 cy2 = new tSIRF_INT8();
		public tSIRF_INT8 cz2 = new tSIRF_INT8();
		
		/// <summary>
		/// Nothing to do here, because every field is created by its initializer and a new instance
		/// can be loaded at once.
		/// </summary>
		public tCOMPRESSED_SAT_STATE_PACKED()
		{
			
		}
		
		/// <summary>
		/// Reads each field from its fixed offset past native, so the caller must provide at least
		/// 60 readable bytes. fullNativeSize is passed unchanged to every child and is not reduced
		/// by the child's offset.
		/// </summary>
		unsafe public override void FromNative(IntPtr native, int fullNativeSize)
		{
			// Offset 0, the same address as native itself.
			IntPtr native_radius1 = new IntPtr(native.ToPointer());
			((tSIRF_UINT32)radius1).FromNative(native_radius1,fullNativeSize);
			IntPtr native_latitude1 = new IntPtr((System.Byte*)(native.ToPointer()) + 4);
			((tSIRF_INT32)latitude1).FromNative(native_latitude1,fullNativeSize);
			IntPtr native_longitude1 = new IntPtr((System.Byte*)(native.ToPointer()) + 8);
			((tSIRF_UINT32)longitude1).FromNative(native_longitude1,fullNativeSize);
			IntPtr native_radius2 = new IntPtr((System.Byte*)(native.ToPointer()) + 12);
			((tSIRF_UINT32)radius2).FromNative(native_radius2,fullNativeSize);
			IntPtr native_latitude2 = new IntPtr((System.Byte*)(native.ToPointer()) + 16);
			((tSIRF_INT32)latitude2).FromNative(native_latitude2,fullNativeSize);
			IntPtr native_longitude2 = new IntPtr((System.Byte*)(native.ToPointer()) + 20);
			((tSIRF_UINT32)longitude2).FromNative(native_longitude2,fullNativeSize);
			// g_corr starts after six 4-byte fields: 6 × 4 = 24.
			IntPtr native_g_corr = new IntPtr((System.Byte*)(native.ToPointer()) + 24);
			// The array reads all 15 of its own entries from this address onward.
			g_corr.FromNative(native_g_corr,fullNativeSize);
			// 24 + 15 × 2 = 54, the first byte after g_corr.
			IntPtr native_cx1 = new IntPtr((System.Byte*)(native.ToPointer()) + 54);
			((tSIRF_INT8)cx1).FromNative(native_cx1,fullNativeSize);
			IntPtr native_cy1 = new IntPtr((System.Byte*)(native.ToPointer()) + 55);
			((tSIRF_INT8)cy1).FromNative(native_cy1,fullNativeSize);
			IntPtr native_cz1 = new IntPtr((System.Byte*)(native.ToPointer()) + 56);
			((tSIRF_INT8)cz1).FromNative(native_cz1,fullNativeSize);
			IntPtr native_cx2 = new IntPtr((System.Byte*)(native.ToPointer()) + 57);
			((tSIRF_INT8)cx2).FromNative(native_cx2,fullNativeSize);
			IntPtr native_cy2 = new IntPtr((System.Byte*)(native.ToPointer()) + 58);
			((tSIRF_INT8)cy2).FromNative(native_cy2,fullNativeSize);
			IntPtr native_cz2 = new IntPtr((System.Byte*)(native.ToPointer()) + 59);
			((tSIRF_INT8)cz2).FromNative(native_cz2,fullNativeSize);
			
		}

		/// <summary>
		/// Mirrors FromNative, writing each field at the same offset, so the two methods must
		/// change together. The destination needs 60 writable bytes.
		/// </summary>
		unsafe public override void ToNative(IntPtr native)
		{
			IntPtr native_radius1 = new IntPtr(native.ToPointer());
			((tSIRF_UINT32)radius1).ToNative(native_radius1);
			IntPtr native_latitude1 = new IntPtr((System.Byte*)(native.ToPointer()) + 4);
			((tSIRF_INT32)latitude1).ToNative(native_latitude1);
			IntPtr native_longitude1 = new IntPtr((System.Byte*)(native.ToPointer()) + 8);
			((tSIRF_UINT32)longitude1).ToNative(native_longitude1);
			IntPtr native_radius2 = new IntPtr((System.Byte*)(native.ToPointer()) + 12);
			((tSIRF_UINT32)radius2).ToNative(native_radius2);
			IntPtr native_latitude2 = new IntPtr((System.Byte*)(native.ToPointer()) + 16);
			((tSIRF_INT32)latitude2).ToNative(native_latitude2);
			IntPtr native_longitude2 = new IntPtr((System.Byte*)(native.ToPointer()) + 20);
			((tSIRF_UINT32)longitude2).ToNative(native_longitude2);
			// The array writes its 15 entries itself, starting here.
			IntPtr native_g_corr = new IntPtr((System.Byte*)(native.ToPointer()) + 24);
			g_corr.ToNative(native_g_corr);
			// The single-byte fields follow at 54–59, as in FromNative.
			IntPtr native_cx1 = new IntPtr((System.Byte*)(native.ToPointer()) + 54);
			((tSIRF_INT8)cx1).ToNative(native_cx1);
			IntPtr native_cy1 = new IntPtr((System.Byte*)(native.ToPointer()) + 55);
			((tSIRF_INT8)cy1).ToNative(native_cy1);
			IntPtr native_cz1 = new IntPtr((System.Byte*)(native.ToPointer()) + 56);
			((tSIRF_INT8)cz1).ToNative(native_cz1);
			IntPtr native_cx2 = new IntPtr((System.Byte*)(native.ToPointer()) + 57);
			((tSIRF_INT8)cx2).ToNative(native_cx2);
			IntPtr native_cy2 = new IntPtr((System.Byte*)(native.ToPointer()) + 58);
			((tSIRF_INT8)cy2).ToNative(native_cy2);
			IntPtr native_cz2 = new IntPtr((System.Byte*)(native.ToPointer()) + 59);
			((tSIRF_INT8)cz2).ToNative(native_cz2);
			
		}
		
		/// <summary>
		/// Fixed total: 24 bytes of 32-bit fields, plus 30 bytes of g_corr, plus 6 single bytes,
		/// gives 60. The outer record relies on this figure when it places ref_week at offset 60.
		/// </summary>
		public override int GetNativeSize()
		{
			int nSize = 60;
			return nSize;
		}
		
		/// <summary>
		/// Reads fields in declaration order, and each child moves the shared *index past the
		/// entries it uses. The list must therefore hold entries in the order SaveToStringList
		/// writes them. Stops at the first child that returns false. Fields handled before that
		/// child keep whatever they loaded, and nothing is reset.
		/// </summary>
		unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!((SimpleDataItem)radius1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)latitude1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)longitude1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)radius2).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)latitude2).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)longitude2).LoadFromStringList(strings, index))
			{ return false; }
			// g_corr takes the entries for all 15 of its elements through the same index before
			// cx1 reads.
			if (!g_corr.LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cx1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cy1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cz1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cx2).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cy2).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)cz2).LoadFromStringList(strings, index))
			{ return false; }
			// Reached only when all 13 children report success.
			return true;
		}
		
		/// <summary>
		/// Appends entries in the order LoadFromStringList expects. Reordering lines here without
		/// matching the loader breaks the round trip.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			((SimpleDataItem)radius1).SaveToStringList(strings);
			((SimpleDataItem)latitude1).SaveToStringList(strings);
			((SimpleDataItem)longitude1).SaveToStringList(strings);
			((SimpleDataItem)radius2).SaveToStringList(strings);
			((SimpleDataItem)latitude2).SaveToStringList(strings);
			((SimpleDataItem)longitude2).SaveToStringList(strings);
			// The array appends its own 15 elements between longitude2 and cx1.
			g_corr.SaveToStringList(strings);
			((SimpleDataItem)cx1).SaveToStringList(strings);
			((SimpleDataItem)cy1).SaveToStringList(strings);
			((SimpleDataItem)cz1).SaveToStringList(strings);
			((SimpleDataItem)cx2).SaveToStringList(strings);
			((SimpleDataItem)cy2).SaveToStringList(strings);
			((SimpleDataItem)cz2).SaveToStringList(strings);
		}
		
		/// <summary>
		/// Compares values field by field. A null or an object not assignable to this class gives
		/// false, and the first mismatch ends the check.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// The as cast turns a wrong type into null, so the check below covers both cases.
			tCOMPRESSED_SAT_STATE_PACKED t = obj as tCOMPRESSED_SAT_STATE_PACKED;
			if(t == null)
			{ return false; }
			if (!((tSIRF_UINT32)radius1).Equals(t.radius1))
			{ return false; }
			if (!((tSIRF_INT32)latitude1).Equals(t.latitude1))
			{ return false; }
			if (!((tSIRF_UINT32)longitude1).Equals(t.longitude1))
			{ return false; }
			if (!((tSIRF_UINT32)radius2).Equals(t.radius2))
			{ return false; }
			if (!((tSIRF_INT32)latitude2).Equals(t.latitude2))
			{ return false; }
			if (!((tSIRF_UINT32)longitude2).Equals(t.longitude2))
			{ return false; }
			// Compares the arrays through ArrayType's own Equals, so two separate arrays with
			// equal contents can still match.
			if (!g_corr.Equals(t.g_corr))
			{ return false; }
			if (!((tSIRF_INT8)cx1).Equals(t.cx1))
			{ return false; }
			if (!((tSIRF_INT8)cy1).Equals(t.cy1))
			{ return false; }
			if (!((tSIRF_INT8)cz1).Equals(t.cz1))
			{ return false; }
			if (!((tSIRF_INT8)cx2).Equals(t.cx2))
			{ return false; }
			if (!((tSIRF_INT8)cy2).Equals(t.cy2))
			{ return false; }
			if (!((tSIRF_INT8)cz2).Equals(t.cz2))
			{ return false; }
			return true;
		}
		
		/// <summary>
		/// Builds a new list on each call. It holds the field objects themselves in declaration
		/// order, so changes made through the list reach this record.
		/// </summary>
		unsafe public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> listChildItem = new List<BaseDataItem>();
			listChildItem.Add(radius1);
			listChildItem.Add(latitude1);
			listChildItem.Add(longitude1);
			listChildItem.Add(radius2);
			listChildItem.Add(latitude2);
			listChildItem.Add(longitude2);
			listChildItem.Add(g_corr);
			listChildItem.Add(cx1);
			listChildItem.Add(cy1);
			listChildItem.Add(cz1);
			listChildItem.Add(cx2);
			listChildItem.Add(cy2);
			listChildItem.Add(cz2);
			return listChildItem;
		}
		
		/// <summary>
		/// Reads the stream sequentially without offsets, so the stream position alone decides
		/// which bytes go to which field. The order must match SaveToBinary. On the first failure
		/// it returns false, and the stream is not rewound here.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!((SimpleDataItem)radius1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)latitude1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)longitude1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)radius2).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)latitude2).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)longitude2).LoadFromBinary(stream))
			{ return false; }
			// The array reads its own elements from the current stream position.
			if (!g_corr.LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cx1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cy1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cz1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cx2).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cy2).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)cz2).LoadFromBinary(stream))
			{ return false; }
			// Every field read successfully, in order.
			return true;
		}

		/// <summary>
		/// Writes fields in the same sequence LoadFromBinary reads them.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			((SimpleDataItem)radius1).SaveToBinary(stream);
			((SimpleDataItem)latitude1).SaveToBinary(stream);
			((SimpleDataItem)longitude1).SaveToBinary(stream);
			((SimpleDataItem)radius2).SaveToBinary(stream);
			((SimpleDataItem)latitude2).SaveToBinary(stream);
			((SimpleDataItem)longitude2).SaveToBinary(stream);
			// The array writes its elements between longitude2 and cx1, matching the loader.
			g_corr.SaveToBinary(stream);
			((SimpleDataItem)cx1).SaveToBinary(stream);
			((SimpleDataItem)cy1).SaveToBinary(stream);
			((SimpleDataItem)cz1).SaveToBinary(stream);
			((SimpleDataItem)cx2).SaveToBinary(stream);
			((SimpleDataItem)cy2).SaveToBinary(stream);
			((SimpleDataItem)cz2).SaveToBinary(stream);
		}
	}
	#endregion

	#region 构件
	/// <summary>
	/// Outer 88-byte record: the packed record at bytes 0–59, then week numbers, times, a float,
	/// clock-related integers and four single-byte fields.
	/// </summary>
	[DataItemAttribute("","")]
	public class tPER_SV_EPHEMERIS_CGEE : BaseDataItem
	{
		/// <summary>
		/// Fills bytes 0–59 through its own conversions, and its size of 60 is why ref_week starts
		/// at 60.
		/// </summary>
		public tCOMPRESSED_SAT_STATE_PACKED compSatStates = new tCOMPRESSED_SAT_STATE_PACKED();
		/// <summary> week number for transformation matrix, fixme need 2 weeks? </summary>
		[DataItemAttribute("","week number for transformation matrix, fixme need 2 weeks?")]
		public tSIRF_INT16 ref_week = new tSIRF_INT16();
		/// <summary> The week of pos_eci[0][0:2] </summary>
		[DataItemAttribute("","The week of pos_eci[0][0:2]")]
		public tSIRF_INT16 week_start = new tSIRF_INT16();
		/// <summary> The time of pos_eci[0][0:2], referenced to week_start </summary>
		[DataItemAttribute("","The time of pos_eci[0][0:2], referenced to week_start")]
		public tSIRF_INT32 time_start = new tSIRF_INT32();
		/// <summary> Standard position deviation along the LOS </summary>
		[DataItemAttribute("","Standard position deviation along the LOS")]
		public tSIRF_FLOAT pos_std = new tSIRF_FLOAT();
		/// <summary> at broadcast toe </summary>
		[DataItemAttribute("","at broadcast toe")]
		public tSIRF_INT32 af0 = new tSIRF_INT32();
		/// <summary> seconds, equivalent to broadcast toe from which this was derived </summary>
		[DataItemAttribute("","seconds, equivalent to broadcast toe from which this was derived")]
		public tSIRF_INT32 toc = new tSIRF_INT32();
		/// <summary> week number, equivalent to broadcast week from which this was derived </summary>
		[DataItemAttribute("","week number, equivalent to broadcast week from which this was derived")]
		public tSIRF_UINT16 toc_week = new tSIRF_UINT16();
		/// <summary> at broadcast toe </summary>
		[DataItemAttribute("","at broadcast toe")]
		public tSIRF_INT16 af1 = new tSIRF_INT16();
		/// <summary> total group delay </summary>
		[DataItemAttribute("","total group delay")]
		public tSIRF_INT8 tgd = new tSIRF_INT8();
		/// <summary> PRN of the satellite </summary>
		[DataItemAttribute("","PRN of the satellite")]
		public tSIRF_UINT8 svid = new tSIRF_UINT8();
		/// <summary> age of the cgee ephemeris in days </summary>
		[DataItemAttribute("","age of the cgee ephemeris in days")]
		public tSIRF_UINT8 age = new tSIRF_UINT8();
		/// <summary> Bit 6: If set indicates Ephemeris clk source is CGEE (Bit used ONLY when pkt sent from SIF) </summary>
		[DataItemAttribute("","Bit 6: If set indicates Ephemeris clk source is CGEE (Bit used ONLY when pkt sent from SIF)")]
		public tSIRF_INT8 status = new tSIRF_INT8();
		
		/// <summary>
		/// Every field already exists from its initializer, so nothing is set up here.
		/// </summary>
		public tPER_SV_EPHEMERIS_CGEE()
		{
			
		}
		
		/// <summary>
		/// Hands the first 60 bytes to compSatStates, then reads the 12 scalars at fixed offsets up
		/// to byte 87, so native must cover 88 bytes.
		/// </summary>
		unsafe public override void FromNative(IntPtr native, int fullNativeSize)
		{
			// The nested record starts at offset 0 and reads its own 60 bytes.
			IntPtr native_compSatStates = new IntPtr(native.ToPointer());
			compSatStates.FromNative(native_compSatStates,fullNativeSize);
			// Two 16-bit fields: ref_week at 60, then week_start at 62.
			IntPtr native_ref_week = new IntPtr((System.Byte*)(native.ToPointer()) + 60);
			((tSIRF_INT16)ref_week).FromNative(native_ref_week,fullNativeSize);
			IntPtr native_week_start = new IntPtr((System.Byte*)(native.ToPointer()) + 62);
			((tSIRF_INT16)week_start).FromNative(native_week_start,fullNativeSize);
			IntPtr native_time_start = new IntPtr((System.Byte*)(native.ToPointer()) + 64);
			((tSIRF_INT32)time_start).FromNative(native_time_start,fullNativeSize);
			// pos_std is a 4-byte float at 68, followed by the 32-bit af0 at 72 and toc at 76.
			IntPtr native_pos_std = new IntPtr((System.Byte*)(native.ToPointer()) + 68);
			((tSIRF_FLOAT)pos_std).FromNative(native_pos_std,fullNativeSize);
			IntPtr native_af0 = new IntPtr((System.Byte*)(native.ToPointer()) + 72);
			((tSIRF_INT32)af0).FromNative(native_af0,fullNativeSize);
			IntPtr native_toc = new IntPtr((System.Byte*)(native.ToPointer()) + 76);
			((tSIRF_INT32)toc).FromNative(native_toc,fullNativeSize);
			// toc_week is unsigned 16-bit at 80, and af1 is signed 16-bit at 82.
			IntPtr native_toc_week = new IntPtr((System.Byte*)(native.ToPointer()) + 80);
			((tSIRF_UINT16)toc_week).FromNative(native_toc_week,fullNativeSize);
			IntPtr native_af1 = new IntPtr((System.Byte*)(native.ToPointer()) + 82);
			((tSIRF_INT16)af1).FromNative(native_af1,fullNativeSize);
			// The last four single-byte fields fill 84–87: tgd, svid, age and status.
			IntPtr native_tgd = new IntPtr((System.Byte*)(native.ToPointer()) + 84);
			((tSIRF_INT8)tgd).FromNative(native_tgd,fullNativeSize);
			IntPtr native_svid = new IntPtr((System.Byte*)(native.ToPointer()) + 85);
			((tSIRF_UINT8)svid).FromNative(native_svid,fullNativeSize);
			IntPtr native_age = new IntPtr((System.Byte*)(native.ToPointer()) + 86);
			((tSIRF_UINT8)age).FromNative(native_age,fullNativeSize);
			IntPtr native_status = new IntPtr((System.Byte*)(native.ToPointer()) + 87);
			((tSIRF_INT8)status).FromNative(native_status,fullNativeSize);
			
		}

		/// <summary>
		/// Mirrors FromNative at the same offsets: the nested record goes first, then the scalars.
		/// </summary>
		unsafe public override void ToNative(IntPtr native)
		{
			// The nested record writes its own 60 bytes starting at offset 0.
			IntPtr native_compSatStates = new IntPtr(native.ToPointer());
			compSatStates.ToNative(native_compSatStates);
			IntPtr native_ref_week = new IntPtr((System.Byte*)(native.ToPointer()) + 60);
			((tSIRF_INT16)ref_week).ToNative(native_ref_week);
			IntPtr native_week_start = new IntPtr((System.Byte*)(native.ToPointer()) + 62);
			((tSIRF_INT16)week_start).ToNative(native_week_start);
			IntPtr native_time_start = new IntPtr((System.Byte*)(native.ToPointer()) + 64);
			((tSIRF_INT32)time_start).ToNative(native_time_start);
			IntPtr native_pos_std = new IntPtr((System.Byte*)(native.ToPointer()) + 68);
			((tSIRF_FLOAT)pos_std).ToNative(native_pos_std);
			IntPtr native_af0 = new IntPtr((System.Byte*)(native.ToPointer()) + 72);
			((tSIRF_INT32)af0).ToNative(native_af0);
			IntPtr native_toc = new IntPtr((System.Byte*)(native.ToPointer()) + 76);
			((tSIRF_INT32)toc).ToNative(native_toc);
			IntPtr native_toc_week = new IntPtr((System.Byte*)(native.ToPointer()) + 80);
			((tSIRF_UINT16)toc_week).ToNative(native_toc_week);
			IntPtr native_af1 = new IntPtr((System.Byte*)(native.ToPointer()) + 82);
			((tSIRF_INT16)af1).ToNative(native_af1);
			IntPtr native_tgd = new IntPtr((System.Byte*)(native.ToPointer()) + 84);
			((tSIRF_INT8)tgd).ToNative(native_tgd);
			IntPtr native_svid = new IntPtr((System.Byte*)(native.ToPointer()) + 85);
			((tSIRF_UINT8)svid).ToNative(native_svid);
			IntPtr native_age = new IntPtr((System.Byte*)(native.ToPointer()) + 86);
			((tSIRF_UINT8)age).ToNative(native_age);
			IntPtr native_status = new IntPtr((System.Byte*)(native.ToPointer()) + 87);
			((tSIRF_INT8)status).ToNative(native_status);
			
		}
		
		/// <summary>
		/// Reports the byte size the native methods above use.
		/// </summary>
		public override int GetNativeSize()
		{
			// 60 for compSatStates, plus 2+2+4+4+4+4+2+2 = 24 for the multi-byte scalars, plus 4
			// single bytes, gives 88.
			int nSize = 88;
			return nSize;
		}
		
		/// <summary>
		/// compSatStates first takes the entries for its 13 fields (g_corr takes 15), then the 12
		/// scalars follow, all through one shared index. Returns false at the first failure,
		/// without undoing earlier fields.
		/// </summary>
		unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
		{
			// The nested record must load first because its entries come first in the list.
			if (!compSatStates.LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)ref_week).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)week_start).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)time_start).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)pos_std).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)af0).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)toc).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)toc_week).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)af1).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)tgd).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)svid).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)age).LoadFromStringList(strings, index))
			{ return false; }
			if (!((SimpleDataItem)status).LoadFromStringList(strings, index))
			{ return false; }
			return true;
		}
		
		/// <summary>
		/// Writes in the same order the loader reads: the nested record, then the scalars.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			// The nested record appends all of its own entries before ref_week.
			compSatStates.SaveToStringList(strings);
			((SimpleDataItem)ref_week).SaveToStringList(strings);
			((SimpleDataItem)week_start).SaveToStringList(strings);
			((SimpleDataItem)time_start).SaveToStringList(strings);
			((SimpleDataItem)pos_std).SaveToStringList(strings);
			((SimpleDataItem)af0).SaveToStringList(strings);
			((SimpleDataItem)toc).SaveToStringList(strings);
			((SimpleDataItem)toc_week).SaveToStringList(strings);
			((SimpleDataItem)af1).SaveToStringList(strings);
			((SimpleDataItem)tgd).SaveToStringList(strings);
			((SimpleDataItem)svid).SaveToStringList(strings);
			((SimpleDataItem)age).SaveToStringList(strings);
			((SimpleDataItem)status).SaveToStringList(strings);
		}
		
		/// <summary>
		/// Compares the nested record first through its own Equals, then each scalar. A null or a
		/// foreign type gives false.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// The as cast yields null for both a null argument and an unrelated type.
			tPER_SV_EPHEMERIS_CGEE t = obj as tPER_SV_EPHEMERIS_CGEE;
			if(t == null)
			{ return false; }
			// Equality of the nested record covers all 13 of its fields, including the whole
			// array.
			if (!compSatStates.Equals(t.compSatStates))
			{ return false; }
			if (!((tSIRF_INT16)ref_week).Equals(t.ref_week))
			{ return false; }
			if (!((tSIRF_INT16)week_start).Equals(t.week_start))
			{ return false; }
			if (!((tSIRF_INT32)time_start).Equals(t.time_start))
			{ return false; }
			if (!((tSIRF_FLOAT)pos_std).Equals(t.pos_std))
			{ return false; }
			if (!((tSIRF_INT32)af0).Equals(t.af0))
			{ return false; }
			if (!((tSIRF_INT32)toc).Equals(t.toc))
			{ return false; }
			if (!((tSIRF_UINT16)toc_week).Equals(t.toc_week))
			{ return false; }
			if (!((tSIRF_INT16)af1).Equals(t.af1))
			{ return false; }
			if (!((tSIRF_INT8)tgd).Equals(t.tgd))
			{ return false; }
			if (!((tSIRF_UINT8)svid).Equals(t.svid))
			{ return false; }
			if (!((tSIRF_UINT8)age).Equals(t.age))
			{ return false; }
			if (!((tSIRF_INT8)status).Equals(t.status))
			{ return false; }
			return true;
		}
		
		/// <summary>
		/// Lists the nested record as a single child rather than flattening it, so its own fields
		/// are reached through its own GetChildItems.
		/// </summary>
		unsafe public override IList<BaseDataItem> GetChildItems()
		{
			// A new list on each call, holding the live field objects in declaration order.
			List<BaseDataItem> listChildItem = new List<BaseDataItem>();
			listChildItem.Add(compSatStates);
			listChildItem.Add(ref_week);
			listChildItem.Add(week_start);
			listChildItem.Add(time_start);
			listChildItem.Add(pos_std);
			listChildItem.Add(af0);
			listChildItem.Add(toc);
			listChildItem.Add(toc_week);
			listChildItem.Add(af1);
			listChildItem.Add(tgd);
			listChildItem.Add(svid);
			listChildItem.Add(age);
			listChildItem.Add(status);
			return listChildItem;
		}
		
		/// <summary>
		/// Reads sequentially, the nested record first, and the order must match SaveToBinary.
		/// Stops at the first failure.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// Consumes the nested record's fields before ref_week is read.
			if (!compSatStates.LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)ref_week).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)week_start).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)time_start).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)pos_std).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)af0).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)toc).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)toc_week).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)af1).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)tgd).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)svid).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)age).LoadFromBinary(stream))
			{ return false; }
			if (!((SimpleDataItem)status).LoadFromBinary(stream))
			{ return false; }
			return true;
		}

		/// <summary>
		/// Writes the whole nested record before the scalars, matching the order LoadFromBinary
		/// reads.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			// The nested record writes its fields, including the whole array, from the current
			// stream position.
			compSatStates.SaveToBinary(stream);
			((SimpleDataItem)ref_week).SaveToBinary(stream);
			((SimpleDataItem)week_start).SaveToBinary(stream);
			((SimpleDataItem)time_start).SaveToBinary(stream);
			((SimpleDataItem)pos_std).SaveToBinary(stream);
			((SimpleDataItem)af0).SaveToBinary(stream);
			((SimpleDataItem)toc).SaveToBinary(stream);
			((SimpleDataItem)toc_week).SaveToBinary(stream);
			((SimpleDataItem)af1).SaveToBinary(stream);
			((SimpleDataItem)tgd).SaveToBinary(stream);
			((SimpleDataItem)svid).SaveToBinary(stream);
			((SimpleDataItem)age).SaveToBinary(stream);
			((SimpleDataItem)status).SaveToBinary(stream);
		}
	}
	#endregion
}
