/*
 * Converts one 64-byte packed log record between raw memory, a string list, a binary stream and a
 * list of child items. Each of its 25 fields is a typed child item, and every method visits them
 * in one fixed order, from utcYr to crc32. FromNative and ToNative place each child at a
 * hard-coded byte offset with no padding, so the offsets, GetNativeSize and the field order must
 * change together. The string and binary loaders read children in that same order and stop at the
 * first child that fails, so input must follow the order the matching Save method emits.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
  [DataItemAttribute("Flash Extended Data Log Record", @"")]
	public class tMIVOMEX_MSG_SSB_DL_REC5 : BaseDataItem
	{
		/// <summary>
		/// The only field at offset 0. Its two bytes put the four one-byte date and time fields at
		/// offsets 2 to 5.
		/// </summary>
		[DataItemAttribute("UTC Year", @"")]
		public tMIVOMEX_UINT16 utcYr = new tMIVOMEX_UINT16();

    [DataItemAttribute("UTC Month", @"")]
		public tMIVOMEX_UINT8 utcMth = new tMIVOMEX_UINT8();

    [DataItemAttribute("UTC Day", @"")]
		public tMIVOMEX_UINT8 utcDay = new tMIVOMEX_UINT8();

    [DataItemAttribute("UTC Hour", @"")]
		public tMIVOMEX_UINT8 utcHr = new tMIVOMEX_UINT8();

    [DataItemAttribute("UTC Min", @"")]
		public tMIVOMEX_UINT8 utcMin = new tMIVOMEX_UINT8();

    /// <summary>
    /// Two bytes at offset 6. This ends the time block at byte 8, where lat begins.
    /// </summary>
    [DataItemAttribute("UTC Sec", @"")]
		public tMIVOMEX_UINT16 utcSec = new tMIVOMEX_UINT16();

    [DataItemAttribute("Latitude", @"")]
		public tMIVOMEX_UINT32 lat = new tMIVOMEX_UINT32();

    [DataItemAttribute("Longitude", @"")]
		public tMIVOMEX_UINT32 lon = new tMIVOMEX_UINT32();

    [DataItemAttribute("Altitude", @"")]
		public tMIVOMEX_UINT32 altitude = new tMIVOMEX_UINT32();

    [DataItemAttribute("Speed", @"")]
		public tMIVOMEX_UINT16 speed = new tMIVOMEX_UINT16();

    [DataItemAttribute("SV Count", @"")]
		public tMIVOMEX_UINT8 numSVs = new tMIVOMEX_UINT8();

    /// <summary>
    /// One byte at offset 23, built with the same constructor argument as pdop and vdop.
    /// </summary>
    [DataItemAttribute("HDOP", @"")]
		public tMIVOMEX_UINT8_S HDOP = new tMIVOMEX_UINT8_S((double)5);

    [DataItemAttribute("EHPE", @"")]
		public tMIVOMEX_UINT32 EHP = new tMIVOMEX_UINT32();

    [DataItemAttribute("TOW", @"")]
		public tMIVOMEX_UINT32 TOW = new tMIVOMEX_UINT32();

    [DataItemAttribute("Nav Valid", @"")]
		public tMIVOMEX_UINT16 solnValidity = new tMIVOMEX_UINT16();

    [DataItemAttribute("Nav Type", @"")]
		public tMIVOMEX_UINT16 solnInfo = new tMIVOMEX_UINT16();

    /// <summary>
    /// The only signed 32-bit child in the record, at offset 36.
    /// </summary>
    [DataItemAttribute("Altitude (Geoid)", @"")]
		public tMIVOMEX_INT32 altEllips = new tMIVOMEX_INT32();

    [DataItemAttribute("GPS SVs", @"")]
		public tMIVOMEX_UINT32 svsGPS = new tMIVOMEX_UINT32();

    [DataItemAttribute("GLONASS SVs", @"")]
		public tMIVOMEX_UINT32 svsGLO = new tMIVOMEX_UINT32();

    [DataItemAttribute("SBAS SVs", @"")]
		public tMIVOMEX_UINT32 svsSBAS = new tMIVOMEX_UINT32();

    [DataItemAttribute("QZSS SVs", @"")]
		public tMIVOMEX_UINT32 svsQZSS = new tMIVOMEX_UINT32();

    [DataItemAttribute("PDOP", @"")]
		public tMIVOMEX_UINT8_S pdop = new tMIVOMEX_UINT8_S((double)5);

    [DataItemAttribute("VDOP", @"")]
		public tMIVOMEX_UINT8_S vdop = new tMIVOMEX_UINT8_S((double)5);

    [DataItemAttribute("Heading", @"")]
		public tMIVOMEX_UINT16 hdg = new tMIVOMEX_UINT16();

    /// <summary>
    /// The last child, at bytes 60 to 63. That end point is the 64 that GetNativeSize reports.
    /// </summary>
    [DataItemAttribute("CRC", @"")]
		public tMIVOMEX_UINT32 crc32 = new tMIVOMEX_UINT32();

		/// <summary>
		/// Adds each child's byte offset to native and lets that child decode from the resulting
		/// pointer. fullNativeSize is passed to every child unchanged. The caller must provide at
		/// least 64 readable bytes, because crc32 reads from offset 60.
		/// </summary>
		public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
 		{
			// Offset 0 needs no arithmetic. The later offsets cast the pointer to long, so the
			// addition counts bytes; for example, native + 8 addresses lat.
			IntPtr i0 = new IntPtr(native.ToPointer());
			utcYr.FromNative(i0, fullNativeSize);
			IntPtr i1 = new IntPtr((void*)((long)native.ToPointer() + 2));
			utcMth.FromNative(i1, fullNativeSize);
			IntPtr i2 = new IntPtr((void*)((long)native.ToPointer() + 3));
			utcDay.FromNative(i2, fullNativeSize);
			IntPtr i3 = new IntPtr((void*)((long)native.ToPointer() + 4));
			utcHr.FromNative(i3, fullNativeSize);
			IntPtr i4 = new IntPtr((void*)((long)native.ToPointer() + 5));
			utcMin.FromNative(i4, fullNativeSize);
			IntPtr i5 = new IntPtr((void*)((long)native.ToPointer() + 6));
			utcSec.FromNative(i5, fullNativeSize);
			// lat, lon and altitude are four bytes each, at 8, 12 and 16.
			IntPtr i6 = new IntPtr((void*)((long)native.ToPointer() + 8));
			lat.FromNative(i6, fullNativeSize);
			IntPtr i7 = new IntPtr((void*)((long)native.ToPointer() + 12));
			lon.FromNative(i7, fullNativeSize);
			IntPtr i8 = new IntPtr((void*)((long)native.ToPointer() + 16));
			altitude.FromNative(i8, fullNativeSize);
			// speed takes bytes 20 and 21. numSVs and HDOP then fill the single bytes 22 and 23,
			// which realigns EHP to 24.
			IntPtr i9 = new IntPtr((void*)((long)native.ToPointer() + 20));
			speed.FromNative(i9, fullNativeSize);
			IntPtr i10 = new IntPtr((void*)((long)native.ToPointer() + 22));
			numSVs.FromNative(i10, fullNativeSize);
			IntPtr i11 = new IntPtr((void*)((long)native.ToPointer() + 23));
			HDOP.FromNative(i11, fullNativeSize);
			IntPtr i12 = new IntPtr((void*)((long)native.ToPointer() + 24));
			EHP.FromNative(i12, fullNativeSize);
			// TOW at 28 is followed by two 16-bit fields at 32 and 34, which bring altEllips to
			// 36.
			IntPtr i13 = new IntPtr((void*)((long)native.ToPointer() + 28));
			TOW.FromNative(i13, fullNativeSize);
			IntPtr i14 = new IntPtr((void*)((long)native.ToPointer() + 32));
			solnValidity.FromNative(i14, fullNativeSize);
			IntPtr i15 = new IntPtr((void*)((long)native.ToPointer() + 34));
			solnInfo.FromNative(i15, fullNativeSize);
			IntPtr i16 = new IntPtr((void*)((long)native.ToPointer() + 36));
			altEllips.FromNative(i16, fullNativeSize);
			// The four satellite fields are four bytes each, at 40, 44, 48 and 52.
			IntPtr i17 = new IntPtr((void*)((long)native.ToPointer() + 40));
			svsGPS.FromNative(i17, fullNativeSize);
			IntPtr i18 = new IntPtr((void*)((long)native.ToPointer() + 44));
			svsGLO.FromNative(i18, fullNativeSize);
			IntPtr i19 = new IntPtr((void*)((long)native.ToPointer() + 48));
			svsSBAS.FromNative(i19, fullNativeSize);
			IntPtr i20 = new IntPtr((void*)((long)native.ToPointer() + 52));
			svsQZSS.FromNative(i20, fullNativeSize);
			// pdop and vdop are one byte each, at 56 and 57. hdg then takes 58 and 59, which
			// leaves 60 for crc32.
			IntPtr i21 = new IntPtr((void*)((long)native.ToPointer() + 56));
			pdop.FromNative(i21, fullNativeSize);
			IntPtr i22 = new IntPtr((void*)((long)native.ToPointer() + 57));
			vdop.FromNative(i22, fullNativeSize);
			IntPtr i23 = new IntPtr((void*)((long)native.ToPointer() + 58));
			hdg.FromNative(i23, fullNativeSize);
			IntPtr i24 = new IntPtr((void*)((long)native.ToPointer() + 60));
			crc32.FromNative(i24, fullNativeSize);
  	}

		/// <summary>
		/// Mirror of FromNative, using the same offsets. The byte ranges run back to back from 0 to
		/// 64 with no gaps, so the children together write every byte of the buffer. The buffer
		/// must have 64 writable bytes.
		/// </summary>
		public unsafe override void ToNative(System.IntPtr native)
		{
			// Any change to an offset here must be repeated in FromNative, or a record written and
			// read back will shift its fields.
			IntPtr i0 = new IntPtr(native.ToPointer());
			utcYr.ToNative(i0);
			IntPtr i1 = new IntPtr((void*)((long)native.ToPointer() + 2));
			utcMth.ToNative(i1);
			IntPtr i2 = new IntPtr((void*)((long)native.ToPointer() + 3));
			utcDay.ToNative(i2);
			IntPtr i3 = new IntPtr((void*)((long)native.ToPointer() + 4));
			utcHr.ToNative(i3);
			IntPtr i4 = new IntPtr((void*)((long)native.ToPointer() + 5));
			utcMin.ToNative(i4);
			IntPtr i5 = new IntPtr((void*)((long)native.ToPointer() + 6));
			utcSec.ToNative(i5);
			IntPtr i6 = new IntPtr((void*)((long)native.ToPointer() + 8));
			lat.ToNative(i6);
			IntPtr i7 = new IntPtr((void*)((long)native.ToPointer() + 12));
			lon.ToNative(i7);
			IntPtr i8 = new IntPtr((void*)((long)native.ToPointer() + 16));
			altitude.ToNative(i8);
			IntPtr i9 = new IntPtr((void*)((long)native.ToPointer() + 20));
			speed.ToNative(i9);
			IntPtr i10 = new IntPtr((void*)((long)native.ToPointer() + 22));
			numSVs.ToNative(i10);
			IntPtr i11 = new IntPtr((void*)((long)native.ToPointer() + 23));
			HDOP.ToNative(i11);
			IntPtr i12 = new IntPtr((void*)((long)native.ToPointer() + 24));
			EHP.ToNative(i12);
			IntPtr i13 = new IntPtr((void*)((long)native.ToPointer() + 28));
			TOW.ToNative(i13);
			IntPtr i14 = new IntPtr((void*)((long)native.ToPointer() + 32));
			solnValidity.ToNative(i14);
			IntPtr i15 = new IntPtr((void*)((long)native.ToPointer() + 34));
			solnInfo.ToNative(i15);
			IntPtr i16 = new IntPtr((void*)((long)native.ToPointer() + 36));
			altEllips.ToNative(i16);
			IntPtr i17 = new IntPtr((void*)((long)native.ToPointer() + 40));
			svsGPS.ToNative(i17);
			IntPtr i18 = new IntPtr((void*)((long)native.ToPointer() + 44));
			svsGLO.ToNative(i18);
			IntPtr i19 = new IntPtr((void*)((long)native.ToPointer() + 48));
			svsSBAS.ToNative(i19);
			IntPtr i20 = new IntPtr((void*)((long)native.ToPointer() + 52));
			svsQZSS.ToNative(i20);
			IntPtr i21 = new IntPtr((void*)((long)native.ToPointer() + 56));
			pdop.ToNative(i21);
			IntPtr i22 = new IntPtr((void*)((long)native.ToPointer() + 57));
			vdop.ToNative(i22);
			IntPtr i23 = new IntPtr((void*)((long)native.ToPointer() + 58));
			hdg.ToNative(i23);
			IntPtr i24 = new IntPtr((void*)((long)native.ToPointer() + 60));
			crc32.ToNative(i24);
		}

		/// <summary>
		/// Equals the last offset plus the width of crc32: 60 + 4 = 64. The union wrapper reports
		/// the same size, so the two values must stay in step.
		/// </summary>
		public override int GetNativeSize()
		{
			return 64;
		}

		/// <summary>
		/// Hands the same index pointer to every child in field order, so each child starts from
		/// whatever position the previous one left. It returns false at the first child that fails.
		/// Children before that one keep the values they just loaded, and children after it keep
		/// their old values.
		/// </summary>
		public unsafe override bool LoadFromStringList(IList<System.String> strings, int* index)
		{
			// The first child must be utcYr, matching the first entry SaveToStringList appends.
			if (!utcYr.LoadFromStringList(strings, index))
				return false;

			if (!utcMth.LoadFromStringList(strings, index))
				return false;

			if (!utcDay.LoadFromStringList(strings, index))
				return false;

			if (!utcHr.LoadFromStringList(strings, index))
				return false;

			if (!utcMin.LoadFromStringList(strings, index))
				return false;

			if (!utcSec.LoadFromStringList(strings, index))
				return false;

			if (!lat.LoadFromStringList(strings, index))
				return false;

			if (!lon.LoadFromStringList(strings, index))
				return false;

			if (!altitude.LoadFromStringList(strings, index))
				return false;

			if (!speed.LoadFromStringList(strings, index))
				return false;

			if (!numSVs.LoadFromStringList(strings, index))
				return false;

			if (!HDOP.LoadFromStringList(strings, index))
				return false;

			if (!EHP.LoadFromStringList(strings, index))
				return false;

			if (!TOW.LoadFromStringList(strings, index))
				return false;

			if (!solnValidity.LoadFromStringList(strings, index))
				return false;

			if (!solnInfo.LoadFromStringList(strings, index))
				return false;

			if (!altEllips.LoadFromStringList(strings, index))
				return false;

			if (!svsGPS.LoadFromStringList(strings, index))
				return false;

			if (!svsGLO.LoadFromStringList(strings, index))
				return false;

			if (!svsSBAS.LoadFromStringList(strings, index))
				return false;

			if (!svsQZSS.LoadFromStringList(strings, index))
				return false;

			if (!pdop.LoadFromStringList(strings, index))
				return false;

			if (!vdop.LoadFromStringList(strings, index))
				return false;

			if (!hdg.LoadFromStringList(strings, index))
				return false;

			if (!crc32.LoadFromStringList(strings, index))
				return false;

			return true;
		}

		/// <summary>
		/// Appends one child at a time, in the order LoadFromStringList reads them. The two orders
		/// must match for a saved list to load back into the right fields.
		/// </summary>
		public override void SaveToStringList(IList<System.String> strings)
		{
			utcYr.SaveToStringList(strings);
			utcMth.SaveToStringList(strings);
			utcDay.SaveToStringList(strings);
			utcHr.SaveToStringList(strings);
			utcMin.SaveToStringList(strings);
			utcSec.SaveToStringList(strings);
			lat.SaveToStringList(strings);
			lon.SaveToStringList(strings);
			altitude.SaveToStringList(strings);
			speed.SaveToStringList(strings);
			numSVs.SaveToStringList(strings);
			HDOP.SaveToStringList(strings);
			EHP.SaveToStringList(strings);
			TOW.SaveToStringList(strings);
			solnValidity.SaveToStringList(strings);
			solnInfo.SaveToStringList(strings);
			altEllips.SaveToStringList(strings);
			svsGPS.SaveToStringList(strings);
			svsGLO.SaveToStringList(strings);
			svsSBAS.SaveToStringList(strings);
			svsQZSS.SaveToStringList(strings);
			pdop.SaveToStringList(strings);
			vdop.SaveToStringList(strings);
			hdg.SaveToStringList(strings);
			// crc32 is saved like any other field. Nothing here computes or checks it against the
			// other values.
			crc32.SaveToStringList(strings);
		}

		/// <summary>
		/// Returns true only when obj is this record type and all 25 children report equal, checked
		/// in field order. It stops at the first mismatch. A null or any other type gives false.
		/// crc32 is compared too, so two records that differ only in that field are unequal.
		/// </summary>
		public unsafe override bool Equals(object obj)
		{
			// The as cast turns null and foreign types into null, which the next check rejects.
			tMIVOMEX_MSG_SSB_DL_REC5 other = obj as tMIVOMEX_MSG_SSB_DL_REC5;
			if (other == null)
				return false;

			if (!utcYr.Equals(other.utcYr))
				return false;

			if (!utcMth.Equals(other.utcMth))
				return false;

			if (!utcDay.Equals(other.utcDay))
				return false;

			if (!utcHr.Equals(other.utcHr))
				return false;

			if (!utcMin.Equals(other.utcMin))
				return false;

			if (!utcSec.Equals(other.utcSec))
				return false;

			if (!lat.Equals(other.lat))
				return false;

			if (!lon.Equals(other.lon))
				return false;

			if (!altitude.Equals(other.altitude))
				return false;

			if (!speed.Equals(other.speed))
				return false;

			if (!numSVs.Equals(other.numSVs))
				return false;

			if (!HDOP.Equals(other.HDOP))
				return false;

			if (!EHP.Equals(other.EHP))
				return false;

			if (!TOW.Equals(other.TOW))
				return false;

			if (!solnValidity.Equals(other.solnValidity))
				return false;

			if (!solnInfo.Equals(other.solnInfo))
				return false;

			if (!altEllips.Equals(other.altEllips))
				return false;

			if (!svsGPS.Equals(other.svsGPS))
				return false;

			if (!svsGLO.Equals(other.svsGLO))
				return false;

			if (!svsSBAS.Equals(other.svsSBAS))
				return false;

			if (!svsQZSS.Equals(other.svsQZSS))
				return false;

			if (!pdop.Equals(other.pdop))
				return false;

			if (!vdop.Equals(other.vdop))
				return false;

			if (!hdg.Equals(other.hdg))
				return false;

			if (!crc32.Equals(other.crc32))
				return false;

			return true;
		}

		/// <summary>
		/// Builds a new list on every call, in the same order as the native layout. Adding or
		/// removing list entries does not change the fields of this record.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var items = new List<BaseDataItem>();
			items.Add(utcYr);
			items.Add(utcMth);
			items.Add(utcDay);
			items.Add(utcHr);
			items.Add(utcMin);
			items.Add(utcSec);
			items.Add(lat);
			items.Add(lon);
			items.Add(altitude);
			items.Add(speed);
			items.Add(numSVs);
			items.Add(HDOP);
			items.Add(EHP);
			items.Add(TOW);
			items.Add(solnValidity);
			items.Add(solnInfo);
			items.Add(altEllips);
			items.Add(svsGPS);
			items.Add(svsGLO);
			items.Add(svsSBAS);
			items.Add(svsQZSS);
			items.Add(pdop);
			items.Add(vdop);
			items.Add(hdg);
			items.Add(crc32);
			return items;
		}

		/// <summary>
		/// Reads the children in layout order from the shared stream. It returns false at the first
		/// child that fails and leaves the children before it already updated. The read order must
		/// match SaveToBinary.
		/// </summary>
		public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			// utcYr comes first, as in every other method, because it is the first item
			// SaveToBinary writes.
			if (!utcYr.LoadFromBinary(stream))
				return false;

			if (!utcMth.LoadFromBinary(stream))
				return false;

			if (!utcDay.LoadFromBinary(stream))
				return false;

			if (!utcHr.LoadFromBinary(stream))
				return false;

			if (!utcMin.LoadFromBinary(stream))
				return false;

			if (!utcSec.LoadFromBinary(stream))
				return false;

			if (!lat.LoadFromBinary(stream))
				return false;

			if (!lon.LoadFromBinary(stream))
				return false;

			if (!altitude.LoadFromBinary(stream))
				return false;

			if (!speed.LoadFromBinary(stream))
				return false;

			if (!numSVs.LoadFromBinary(stream))
				return false;

			if (!HDOP.LoadFromBinary(stream))
				return false;

			if (!EHP.LoadFromBinary(stream))
				return false;

			if (!TOW.LoadFromBinary(stream))
				return false;

			if (!solnValidity.LoadFromBinary(stream))
				return false;

			if (!solnInfo.LoadFromBinary(stream))
				return false;

			if (!altEllips.LoadFromBinary(stream))
				return false;

			if (!svsGPS.LoadFromBinary(stream))
				return false;

			if (!svsGLO.LoadFromBinary(stream))
				return false;

			if (!svsSBAS.LoadFromBinary(stream))
				return false;

			if (!svsQZSS.LoadFromBinary(stream))
				return false;

			if (!pdop.LoadFromBinary(stream))
				return false;

			if (!vdop.LoadFromBinary(stream))
				return false;

			if (!hdg.LoadFromBinary(stream))
				return false;

			if (!crc32.LoadFromBinary(stream))
				return false;

			return true;
		}

		/// <summary>
		/// Writes the children in the order LoadFromBinary reads them. The method adds no header or
		/// length of its own, so the child sequence is the whole encoding.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			utcYr.SaveToBinary(stream);
			utcMth.SaveToBinary(stream);
			utcDay.SaveToBinary(stream);
			utcHr.SaveToBinary(stream);
			utcMin.SaveToBinary(stream);
			utcSec.SaveToBinary(stream);
			lat.SaveToBinary(stream);
			lon.SaveToBinary(stream);
			altitude.SaveToBinary(stream);
			speed.SaveToBinary(stream);
			numSVs.SaveToBinary(stream);
			HDOP.SaveToBinary(stream);
			EHP.SaveToBinary(stream);
			TOW.SaveToBinary(stream);
			solnValidity.SaveToBinary(stream);
			solnInfo.SaveToBinary(stream);
			altEllips.SaveToBinary(stream);
			svsGPS.SaveToBinary(stream);
			svsGLO.SaveToBinary(stream);
			svsSBAS.SaveToBinary(stream);
			svsQZSS.SaveToBinary(stream);
			pdop.SaveToBinary(stream);
			vdop.SaveToBinary(stream);
			hdg.SaveToBinary(stream);
			// crc32 is written last, just as it sits last in the native layout.
			crc32.SaveToBinary(stream);
		}
	}   
}
