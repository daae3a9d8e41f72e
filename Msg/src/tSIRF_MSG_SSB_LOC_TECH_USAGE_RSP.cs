/*
 * Copies a 16-byte native location-technology usage response into eight typed fields and back, and
 * also moves those fields through string lists and a binary stream. Every path handles the fields
 * in one fixed order, posReqId through ptaMeasReq, so that order is part of the saved text and
 * binary formats: inserting or reordering a field breaks round trips with existing data. Native
 * access uses hard-coded byte offsets, while string and binary access hand the fields the input
 * one after another.
 */
using System;
using System.Collections.Generic;
namespace Msg
{
	/// <summary>
	/// This message echoes the requested positioning technologies which
	/// are currently running in the GPS firmware .
	///  - PosReqId - Position request id
	///  - MeasGpsWeek - The week number part of GPS time at which the measurements are taken
	///  - MeasGpsSeconds - The millisecond part of GPS time at which the measurements are taken
	///  - LocTechSet1 - Single location technologies
	///  - LocTechSet2 - Joint location technologies
	///  - NumTech - Total number of location technologies echoed
	///  - UseMode - ptaUse
	///  - MeasurementReq - Bitmask indicating which measurement blocks are requested
	/// </summary>
	[DataItemAttribute("Location Technology Usage Status Response", "")]
	public class tSIRF_MSG_SSB_LOC_TECH_USAGE_RSP : BaseDataItem
	{
		/// <summary>
		/// Native offset 0, one byte, followed by an unused byte at offset 1 so the 16-bit week
		/// lands on an even offset.
		/// </summary>
		[DataItemAttribute("POS_REQ_ID", "")]
		public tSIRF_UINT8 posReqId = new tSIRF_UINT8();
		[DataItemAttribute("MEAS_GPS_WEEK", "")]
		public tSIRF_UINT16 measGpsWeek = new tSIRF_UINT16();
		/// <summary>
		/// Native offset 4, four-byte aligned after the two-byte week at offsets 2 and 3.
		/// </summary>
		[DataItemAttribute("MEAS_GPS_SECONDS", "")]
		public tSIRF_UINT32 measGpsSeconds = new tSIRF_UINT32();
		/// <summary>
		/// The two technology sets sit back to back, locTechSet1 at offsets 8 and 9 and locTechSet2
		/// at 10 and 11.
		/// </summary>
		[DataItemAttribute("LocTechSet1", "gnss technologies")]
		public tSIRF_UINT16 locTechSet1 = new tSIRF_UINT16();
		[DataItemAttribute("LocTechSet2", "non-gnss technologies")]
		public tSIRF_UINT16 locTechSet2 = new tSIRF_UINT16();
		/// <summary>
		/// numTech and ptaUseMode are single bytes at offsets 12 and 13, so ptaMeasReq can start at
		/// the even offset 14.
		/// </summary>
		[DataItemAttribute("PTA_TYPE", "")]
		public tSIRF_UINT8 numTech = new tSIRF_UINT8();
		[DataItemAttribute("PTA_USE_MODE", "")]
		public tSIRF_UINT8 ptaUseMode = new tSIRF_UINT8();
		[DataItemAttribute("PTA_MEASUREMENT_REQ", "")]
		public tSIRF_UINT16 ptaMeasReq = new tSIRF_UINT16();
		public tSIRF_MSG_SSB_LOC_TECH_USAGE_RSP()
		{
		}
		/// <summary>
		/// Reads each field from native plus its fixed offset; fullNativeSize is handed unchanged
		/// to every field rather than reduced by the offset. The buffer must hold at least 16
		/// readable bytes, since ptaMeasReq reads two bytes at offset 14.
		/// </summary>
		unsafe public override void FromNative(System.IntPtr native, int fullNativeSize)
		{

			// The base class reads from the same start address before the fields do.
			base.FromNative(native, fullNativeSize);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			posReqId.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 2));
			measGpsWeek.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			measGpsSeconds.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			locTechSet1.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 10));
			locTechSet2.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 12));
			numTech.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 13));
			ptaUseMode.FromNative(tempPtr, fullNativeSize);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 14));
			ptaMeasReq.FromNative(tempPtr, fullNativeSize);
		}
		/// <summary>
		/// Mirror of FromNative with the same offsets; none of the fields here writes byte 1.
		/// </summary>
		unsafe public override void ToNative(System.IntPtr native)
		{
			base.ToNative(native);
			IntPtr tempPtr;
			tempPtr = new IntPtr(native.ToPointer());
			posReqId.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 2));
			measGpsWeek.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 4));
			measGpsSeconds.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 8));
			locTechSet1.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 10));
			locTechSet2.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 12));
			numTech.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 13));
			ptaUseMode.ToNative(tempPtr);
			tempPtr = new System.IntPtr((void*)(((byte*)native.ToPointer()) + 14));
			ptaMeasReq.ToNative(tempPtr);
		}
		/// <summary>
		/// 16 is the end of ptaMeasReq, offset 14 plus two bytes; change it together with the
		/// offsets above.
		/// </summary>
		public override int GetNativeSize()
		{
			return 16;
		}
		/// <summary>
		/// Hands the same index pointer to each field in declaration order and returns false at the
		/// first field that fails; fields loaded before the failure keep their new values, so a
		/// false result can leave the object partly updated.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
		{
			if (!posReqId.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!measGpsWeek.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!measGpsSeconds.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!locTechSet1.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!locTechSet2.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!numTech.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!ptaUseMode.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!ptaMeasReq.LoadFromStringList(strings, index))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the fields in the order LoadFromStringList reads them, so its output lines up
		/// with that method.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
			posReqId.SaveToStringList(strings);
			measGpsWeek.SaveToStringList(strings);
			measGpsSeconds.SaveToStringList(strings);
			locTechSet1.SaveToStringList(strings);
			locTechSet2.SaveToStringList(strings);
			numTech.SaveToStringList(strings);
			ptaUseMode.SaveToStringList(strings);
			ptaMeasReq.SaveToStringList(strings);
		}
		/// <summary>
		/// True only when obj is this type or derived from it and all eight fields compare equal;
		/// null or any other type gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			tSIRF_MSG_SSB_LOC_TECH_USAGE_RSP tmp = obj as tSIRF_MSG_SSB_LOC_TECH_USAGE_RSP;
			if ((object)tmp == null)
			{
				return false;
			}
			if (!posReqId.Equals(tmp.posReqId))
			{
				return false;
			}
			if (!measGpsWeek.Equals(tmp.measGpsWeek))
			{
				return false;
			}
			if (!measGpsSeconds.Equals(tmp.measGpsSeconds))
			{
				return false;
			}
			if (!locTechSet1.Equals(tmp.locTechSet1))
			{
				return false;
			}
			if (!locTechSet2.Equals(tmp.locTechSet2))
			{
				return false;
			}
			if (!numTech.Equals(tmp.numTech))
			{
				return false;
			}
			if (!ptaUseMode.Equals(tmp.ptaUseMode))
			{
				return false;
			}
			if (!ptaMeasReq.Equals(tmp.ptaMeasReq))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Builds a new list on each call, in the same field order as the other methods.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> Result = new List<BaseDataItem>();
			Result.Add(posReqId);
			Result.Add(measGpsWeek);
			Result.Add(measGpsSeconds);
			Result.Add(locTechSet1);
			Result.Add(locTechSet2);
			Result.Add(numTech);
			Result.Add(ptaUseMode);
			Result.Add(ptaMeasReq);
			return Result;
		}
		/// <summary>
		/// Same stop-at-first-failure rule as LoadFromStringList, reading fields from the stream in
		/// declaration order; a false result can leave earlier fields already replaced.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!posReqId.LoadFromBinary(stream))
			{
				return false;
			}
			if (!measGpsWeek.LoadFromBinary(stream))
			{
				return false;
			}
			if (!measGpsSeconds.LoadFromBinary(stream))
			{
				return false;
			}
			if (!locTechSet1.LoadFromBinary(stream))
			{
				return false;
			}
			if (!locTechSet2.LoadFromBinary(stream))
			{
				return false;
			}
			if (!numTech.LoadFromBinary(stream))
			{
				return false;
			}
			if (!ptaUseMode.LoadFromBinary(stream))
			{
				return false;
			}
			if (!ptaMeasReq.LoadFromBinary(stream))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the fields in the order LoadFromBinary reads them; no per-field result is checked
		/// here.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			posReqId.SaveToBinary(stream);
			measGpsWeek.SaveToBinary(stream);
			measGpsSeconds.SaveToBinary(stream);
			locTechSet1.SaveToBinary(stream);
			locTechSet2.SaveToBinary(stream);
			numTech.SaveToBinary(stream);
			ptaUseMode.SaveToBinary(stream);
			ptaMeasReq.SaveToBinary(stream);
		}
	}
}
