/*
 * Copies a 300-byte native measured-tracker record into a week, a time of week, a channel count
 * and an 18-entry channel array, and back; the same fields also travel through string lists and a
 * binary stream. All paths use the order gps_week, gps_tow, chnl_cnt, chnl, which is therefore
 * part of the saved formats. chnl_cnt is stored next to chnl, but none of these methods reads it
 * to limit how many entries of chnl are processed.
 */
using System;
using System.Collections.Generic;
namespace Msg
{
	/// <summary>
	/// This message provides the current measurement information for all trackers.
	/// - gps_week - GPS week number in weeks
	/// - gps_tow - GPS time of week in 10 ms,
	/// - chnl_cnt - ch count [12Ch: 0..12]
	/// - chnl[18] - satellite entries
	/// </summary>
	[DataItemAttribute("Measured Tracker Data Output", "")]
	public class tSIRF_MSG_SSB_MEASURED_TRACKER : BaseDataItem
	{
		/// <summary>
		/// Two-byte signed value at offset 0; offsets 2 and 3 are unused so gps_tow starts
		/// four-byte aligned.
		/// </summary>
		[DataItemAttribute("GPS Week", "GPS week number in weeks")]
		public tSIRF_INT16 gps_week = new tSIRF_INT16();
		[DataItemAttribute("GPS TOW", "GPS time of week in 10 ms,")]
		public tSIRF_UINT32 gps_tow = new tSIRF_UINT32();
		/// <summary>
		/// One byte at offset 8, followed by an unused byte at offset 9 before chnl.
		/// </summary>
		[DataItemAttribute("Chans", "ch count, 0..12")]
		public tSIRF_UINT8 chnl_cnt = new tSIRF_UINT8();
		/// <summary>
		/// Fixed capacity of 18 entries, more than the 0..12 range named for chnl_cnt; starts at
		/// native offset 10.
		/// </summary>
		public ArrayType<tSIRF_SV_INFO> chnl = new ArrayType<tSIRF_SV_INFO>(18);
		public tSIRF_MSG_SSB_MEASURED_TRACKER()
		{
		}
		/// <summary>
		/// Reads each field at its fixed offset after the base call, passing the whole-buffer size
		/// fullNativeSize unchanged to every field, chnl included.
		/// </summary>
		unsafe public override void FromNative(System.IntPtr native, int fullNativeSize)
		{

			base.FromNative(native, fullNativeSize);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			gps_week.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			gps_tow.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			chnl_cnt.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 10));
			chnl.FromNative(tempPtr, fullNativeSize);
		}
		unsafe public override void ToNative(System.IntPtr native)
		{
			base.ToNative(native);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			gps_week.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			gps_tow.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			chnl_cnt.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 10));
			chnl.ToNative(tempPtr);
		}
		/// <summary>
		/// Must match the native record: chnl begins at offset 10, so 290 bytes remain for its 18
		/// entries and any trailing padding.
		/// </summary>
		public override int GetNativeSize()
		{
			return 300;
		}
		/// <summary>
		/// Stops at the first field that fails and returns false, leaving fields read before it
		/// already replaced.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!gps_week.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!gps_tow.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!chnl_cnt.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!chnl.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}

		public override void SaveToStringList(IList<string> strings)
		{
			gps_week.SaveToStringList(strings);
			gps_tow.SaveToStringList(strings);
			chnl_cnt.SaveToStringList(strings);
			chnl.SaveToStringList(strings);
		}
		/// <summary>
		/// Null or another type gives false; otherwise all four fields must match, with chnl
		/// compared through its own Equals regardless of chnl_cnt.
		/// </summary>
		public override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_MEASURED_TRACKER tmp = obj as tSIRF_MSG_SSB_MEASURED_TRACKER;
			if ((object)tmp == null)
			{
				return false;
			}
			if (!gps_week.Equals(tmp.gps_week))
			{
				return false;
			}
			if (!gps_tow.Equals(tmp.gps_tow))
			{
				return false;
			}
			if (!chnl_cnt.Equals(tmp.chnl_cnt))
			{
				return false;
			}
			if (!chnl.Equals(tmp.chnl))
			{
				return false;
			}
			return true;
		}
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> Result = new List<BaseDataItem>();
			Result.Add(gps_week);
			Result.Add(gps_tow);
			Result.Add(chnl_cnt);
			Result.Add(chnl);
			return Result;
		}
		/// <summary>
		/// Same stop-at-first-failure rule as LoadFromStringList, reading from the stream in
		/// declaration order.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!gps_week.LoadFromBinary(stream))
			{
				return false;
			}
			if (!gps_tow.LoadFromBinary(stream))
			{
				return false;
			}
			if (!chnl_cnt.LoadFromBinary(stream))
			{
				return false;
			}
			if (!chnl.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			gps_week.SaveToBinary(stream);
			gps_tow.SaveToBinary(stream);
			chnl_cnt.SaveToBinary(stream);
			chnl.SaveToBinary(stream);
		}
	}
}
