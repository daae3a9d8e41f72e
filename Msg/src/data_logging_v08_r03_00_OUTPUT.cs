/*
 * Converts data-log records and channel-load responses between managed objects and four other
 * forms: a fixed native byte layout, a list of strings, a packed binary stream and a list of child
 * items. Every class overrides the same members. The native methods copy each field at a fixed
 * byte offset. The string-list and binary loaders read fields in declaration order and stop at the
 * first child that fails. The save methods write in that same order. Equals compares field by
 * field. Two classes share one small integer item between a header field and a dependent part: in
 * the record wrapper it is the type byte that selects the active union variant, and in the
 * channel-load response it is the channel count that sizes a variable array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;

namespace Msg
{
	/// <summary>
	/// One type-4 log record of 15 fields laid out in 36 native bytes with no padding. The offsets
	/// in FromNative and ToNative, the 36 in GetNativeSize and the field order in every other
	/// method must all change together.
	/// </summary>
	[Msg.DataItemAttribute("", "")]
	public class tMIVOMEX_MSG_SSB_DL_REC4 : Msg.BaseDataItem
	{
		/// Year, UTC
		public Msg.tMIVOMEX_UINT16 utcYr = new Msg.tMIVOMEX_UINT16();
		/// Month, UTC 1-12
		public Msg.tMIVOMEX_UINT8 utcMth = new Msg.tMIVOMEX_UINT8();
		/// Day, UTC 1-31
		public Msg.tMIVOMEX_UINT8 utcDay = new Msg.tMIVOMEX_UINT8();
		/// Hours, UTC 0 – 23
		public Msg.tMIVOMEX_UINT8 utcHr = new Msg.tMIVOMEX_UINT8();
		/// Minutes, UTC 0 – 59
		public Msg.tMIVOMEX_UINT8 utcMin = new Msg.tMIVOMEX_UINT8();
		/// Seconds, UTC
		public Msg.tMIVOMEX_UINT16 utcSec = new Msg.tMIVOMEX_UINT16();
		/// Latitude
		public Msg.tMIVOMEX_UINT32 lat = new Msg.tMIVOMEX_UINT32();
		/// Longitude
		public Msg.tMIVOMEX_UINT32 lon = new Msg.tMIVOMEX_UINT32();
		/// Altitude
		public Msg.tMIVOMEX_UINT32 altitude = new Msg.tMIVOMEX_UINT32();
		/// Speed
		public Msg.tMIVOMEX_UINT16 speed = new Msg.tMIVOMEX_UINT16();
		/// Number of SV used for fix
		public Msg.tMIVOMEX_UINT8 numSVs = new Msg.tMIVOMEX_UINT8();
		/// HDOP
		public Msg.tMIVOMEX_UINT8 HDOP = new Msg.tMIVOMEX_UINT8();
		/// Expected horizontal position error
		public Msg.tMIVOMEX_UINT32 EHP = new Msg.tMIVOMEX_UINT32();
		/// Time of week
		public Msg.tMIVOMEX_UINT32 TOW = new Msg.tMIVOMEX_UINT32();
		/// CRC32 checksum
		public Msg.tMIVOMEX_UINT32 crc32 = new Msg.tMIVOMEX_UINT32();
		/// Default constructor.
		public tMIVOMEX_MSG_SSB_DL_REC4()
		{
		}
		/// Element from native (unmanaged).
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			// Each offset is the previous offset plus the previous field's width. Year takes bytes
			// 0–1, the four one-byte fields take bytes 2–5, and seconds take bytes 6–7, so
			// latitude starts at byte 8. The same fullNativeSize is passed unchanged to every
			// child.
			System.IntPtr utcYrPtr = new System.IntPtr(native.ToPointer());
			utcYr.FromNative(utcYrPtr, fullNativeSize);
			System.IntPtr utcMthPtr = new System.IntPtr(((byte*)native.ToPointer() + 2));
			utcMth.FromNative(utcMthPtr, fullNativeSize);
			System.IntPtr utcDayPtr = new System.IntPtr(((byte*)native.ToPointer() + 3));
			utcDay.FromNative(utcDayPtr, fullNativeSize);
			System.IntPtr utcHrPtr = new System.IntPtr(((byte*)native.ToPointer() + 4));
			utcHr.FromNative(utcHrPtr, fullNativeSize);
			System.IntPtr utcMinPtr = new System.IntPtr(((byte*)native.ToPointer() + 5));
			utcMin.FromNative(utcMinPtr, fullNativeSize);
			System.IntPtr utcSecPtr = new System.IntPtr(((byte*)native.ToPointer() + 6));
			utcSec.FromNative(utcSecPtr, fullNativeSize);
			System.IntPtr latPtr = new System.IntPtr(((byte*)native.ToPointer() + 8));
			lat.FromNative(latPtr, fullNativeSize);
			System.IntPtr lonPtr = new System.IntPtr(((byte*)native.ToPointer() + 12));
			lon.FromNative(lonPtr, fullNativeSize);
			System.IntPtr altitudePtr = new System.IntPtr(((byte*)native.ToPointer() + 16));
			altitude.FromNative(altitudePtr, fullNativeSize);
			System.IntPtr speedPtr = new System.IntPtr(((byte*)native.ToPointer() + 20));
			speed.FromNative(speedPtr, fullNativeSize);
			System.IntPtr numSVsPtr = new System.IntPtr(((byte*)native.ToPointer() + 22));
			numSVs.FromNative(numSVsPtr, fullNativeSize);
			System.IntPtr hdopPtr = new System.IntPtr(((byte*)native.ToPointer() + 23));
			HDOP.FromNative(hdopPtr, fullNativeSize);
			System.IntPtr ehpPtr = new System.IntPtr(((byte*)native.ToPointer() + 24));
			EHP.FromNative(ehpPtr, fullNativeSize);
			System.IntPtr towPtr = new System.IntPtr(((byte*)native.ToPointer() + 28));
			TOW.FromNative(towPtr, fullNativeSize);
			System.IntPtr crc32Ptr = new System.IntPtr(((byte*)native.ToPointer() + 32));
			crc32.FromNative(crc32Ptr, fullNativeSize);
		}
		/// Convert to native (unmanaged).
		public override unsafe void ToNative(System.IntPtr native)
		{
			// Writes at exactly the offsets FromNative reads from, so a record written with
			// ToNative and read back with FromNative lands in the same fields.
			System.IntPtr utcYrPtr = new System.IntPtr(native.ToPointer());
			utcYr.ToNative(utcYrPtr);
			System.IntPtr utcMthPtr = new System.IntPtr(((byte*)native.ToPointer() + 2));
			utcMth.ToNative(utcMthPtr);
			System.IntPtr utcDayPtr = new System.IntPtr(((byte*)native.ToPointer() + 3));
			utcDay.ToNative(utcDayPtr);
			System.IntPtr utcHrPtr = new System.IntPtr(((byte*)native.ToPointer() + 4));
			utcHr.ToNative(utcHrPtr);
			System.IntPtr utcMinPtr = new System.IntPtr(((byte*)native.ToPointer() + 5));
			utcMin.ToNative(utcMinPtr);
			System.IntPtr utcSecPtr = new System.IntPtr(((byte*)native.ToPointer() + 6));
			utcSec.ToNative(utcSecPtr);
			System.IntPtr latPtr = new System.IntPtr(((byte*)native.ToPointer() + 8));
			lat.ToNative(latPtr);
			System.IntPtr lonPtr = new System.IntPtr(((byte*)native.ToPointer() + 12));
			lon.ToNative(lonPtr);
			System.IntPtr altitudePtr = new System.IntPtr(((byte*)native.ToPointer() + 16));
			altitude.ToNative(altitudePtr);
			System.IntPtr speedPtr = new System.IntPtr(((byte*)native.ToPointer() + 20));
			speed.ToNative(speedPtr);
			System.IntPtr numSVsPtr = new System.IntPtr(((byte*)native.ToPointer() + 22));
			numSVs.ToNative(numSVsPtr);
			System.IntPtr hdopPtr = new System.IntPtr(((byte*)native.ToPointer() + 23));
			HDOP.ToNative(hdopPtr);
			System.IntPtr ehpPtr = new System.IntPtr(((byte*)native.ToPointer() + 24));
			EHP.ToNative(ehpPtr);
			System.IntPtr towPtr = new System.IntPtr(((byte*)native.ToPointer() + 28));
			TOW.ToNative(towPtr);
			System.IntPtr crc32Ptr = new System.IntPtr(((byte*)native.ToPointer() + 32));
			crc32.ToNative(crc32Ptr);
		}
		/// Get size of of unmanaged item in native bytes.
		public override int GetNativeSize()
		{
			// The last field, crc32, starts at offset 32 and is 4 bytes wide, so 32 + 4 = 36.
			return 36;
		}
		/// Set element from list of strings of enumerations and indexes.
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
		{
			// All children advance the same shared index, so each field consumes its own entries
			// in turn, and the order must match SaveToStringList. On a failure the method returns
			// false at once; fields loaded before the failure keep their new values and the index
			// stays advanced.
			if (!utcYr.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!utcMth.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!utcDay.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!utcHr.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!utcMin.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!utcSec.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!lat.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!lon.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!altitude.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!speed.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!numSVs.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!HDOP.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!EHP.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!TOW.LoadFromStringList(strings, index))
			{
				return false;
			}
			// The last field's result becomes the method's result, so true means all 15 fields
			// loaded.
			return crc32.LoadFromStringList(strings, index);
		}
		/// Build list of strings of enumerations and indexes.
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
		{
			// Appends in the same order LoadFromStringList reads, so the saved list can be loaded
			// back.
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
			crc32.SaveToStringList(strings);
		}
		/// Compare with other object for equality.
		public override bool Equals(object obj)
		{
			// The 'as' cast yields null both for a null argument and for any other type, and both
			// cases return false.
			Msg.tMIVOMEX_MSG_SSB_DL_REC4 cast = obj as Msg.tMIVOMEX_MSG_SSB_DL_REC4;
			if (cast == null)
			{
				return false;
			}
			// Fields are compared in declaration order, and the first mismatch ends the
			// comparison.
			if (utcYr.Equals(cast.utcYr) == false)
			{
				return false;
			}
			if (utcMth.Equals(cast.utcMth) == false)
			{
				return false;
			}
			if (utcDay.Equals(cast.utcDay) == false)
			{
				return false;
			}
			if (utcHr.Equals(cast.utcHr) == false)
			{
				return false;
			}
			if (utcMin.Equals(cast.utcMin) == false)
			{
				return false;
			}
			if (utcSec.Equals(cast.utcSec) == false)
			{
				return false;
			}
			if (lat.Equals(cast.lat) == false)
			{
				return false;
			}
			if (lon.Equals(cast.lon) == false)
			{
				return false;
			}
			if (altitude.Equals(cast.altitude) == false)
			{
				return false;
			}
			if (speed.Equals(cast.speed) == false)
			{
				return false;
			}
			if (numSVs.Equals(cast.numSVs) == false)
			{
				return false;
			}
			if (HDOP.Equals(cast.HDOP) == false)
			{
				return false;
			}
			if (EHP.Equals(cast.EHP) == false)
			{
				return false;
			}
			if (TOW.Equals(cast.TOW) == false)
			{
				return false;
			}
			if (crc32.Equals(cast.crc32) == false)
			{
				return false;
			}
			return true;
		}
		/// GetChildItems.
		public override System.Collections.Generic.IList<Msg.BaseDataItem> GetChildItems()
		{
			// A new list is built on every call, with children in the same order as the
			// serializers use.
			System.Collections.Generic.List<Msg.BaseDataItem> retList = new System.Collections.Generic.List<Msg.BaseDataItem>();
			retList.Add(utcYr);
			retList.Add(utcMth);
			retList.Add(utcDay);
			retList.Add(utcHr);
			retList.Add(utcMin);
			retList.Add(utcSec);
			retList.Add(lat);
			retList.Add(lon);
			retList.Add(altitude);
			retList.Add(speed);
			retList.Add(numSVs);
			retList.Add(HDOP);
			retList.Add(EHP);
			retList.Add(TOW);
			retList.Add(crc32);
			return retList;
		}
		/// Read from a stream of bytes (packed elements).
		public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
		{
			// The binary form uses no offsets: the read order alone defines the layout, and it
			// must match SaveToBinary. Reading stops at the first child that reports failure.
			if (!utcYr.LoadFromBinary(stream))
			{
				return false;
			}
			if (!utcMth.LoadFromBinary(stream))
			{
				return false;
			}
			if (!utcDay.LoadFromBinary(stream))
			{
				return false;
			}
			if (!utcHr.LoadFromBinary(stream))
			{
				return false;
			}
			if (!utcMin.LoadFromBinary(stream))
			{
				return false;
			}
			if (!utcSec.LoadFromBinary(stream))
			{
				return false;
			}
			if (!lat.LoadFromBinary(stream))
			{
				return false;
			}
			if (!lon.LoadFromBinary(stream))
			{
				return false;
			}
			if (!altitude.LoadFromBinary(stream))
			{
				return false;
			}
			if (!speed.LoadFromBinary(stream))
			{
				return false;
			}
			if (!numSVs.LoadFromBinary(stream))
			{
				return false;
			}
			if (!HDOP.LoadFromBinary(stream))
			{
				return false;
			}
			if (!EHP.LoadFromBinary(stream))
			{
				return false;
			}
			if (!TOW.LoadFromBinary(stream))
			{
				return false;
			}
			return crc32.LoadFromBinary(stream);
		}
		/// Write to a stream of bytes (packed elements).
		public override void SaveToBinary(Msg.BinaryReaderWriter stream)
		{
			// Writes fields in the order LoadFromBinary reads them.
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
			crc32.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// A union of four record variants. All four objects always exist, but only the one chosen by
	/// the type value is active. Its native size of 36 matches the size stated for each variant.
	/// </summary>
	[Msg.DataItemAttribute("Flash Data Log Record", "")]
	public class tMIVOMEX_MSG_SSB_DL_RECORD : Msg.BaseUnionType
	{
		/// Type = 1, size = 36bytes
		public Msg.tMIVOMEX_MSG_SSB_DL_REC1 dlType1 = new Msg.tMIVOMEX_MSG_SSB_DL_REC1();
		/// Type = 2, size = 36bytes
		public tMIVOMEX_MSG_SSB_DL_REC2 dlType2 = new tMIVOMEX_MSG_SSB_DL_REC2();
		/// Type = 3, size = 36bytes
		public tMIVOMEX_MSG_SSB_DL_REC3 dlType3 = new tMIVOMEX_MSG_SSB_DL_REC3();
		/// Type = 4, size = 36bytes
		public Msg.tMIVOMEX_MSG_SSB_DL_REC4 dlType4 = new Msg.tMIVOMEX_MSG_SSB_DL_REC4();
		/// Constructor
		public tMIVOMEX_MSG_SSB_DL_RECORD(Msg.SimpleDataItem typeProvider) : 
				base(typeProvider)
		{
			// Writes 1 into the caller's type provider, so a new record starts as type 1. In the
			// record wrapper this also sets recType to 1.
			typeProvider.FromDouble(1);
		}
		/// Get active item of the union.
		public override Msg.BaseDataItem GetActiveItem()
		{
			// Selects the variant from the type value. For example, TypeValue 3 returns dlType3.
			// Any value outside 1–4, such as 0 or 5, throws InvalidOperationException.
			switch (TypeValue) {
			case 1:
				return dlType1;
			case 2:
				return dlType2;
			case 3:
				return dlType3;
			case 4:
				return dlType4;
			default:
				throw new System.InvalidOperationException("Unexpected union TypeValue " + TypeValue.ToString());
			}
		}
		/// Get size of of unmanaged item in native bytes.
		public override int GetNativeSize()
		{
			return 36;
		}
		/// Get allowed type values
		public override int[] GetAllowedTypeValues()
		{
			// Lists the same four values handled by the switch in GetActiveItem. A new variant
			// must be added in both places.
			int[] retValues = new int[4];
			retValues[0] = 1;
			retValues[1] = 2;
			retValues[2] = 3;
			retValues[3] = 4;
			return retValues;
		}
	}

	/// <summary>
	/// A log record with a header: one type byte at offset 0, then the 36-byte union at offset 4,
	/// for 40 native bytes.
	/// </summary>
	[Msg.DataItemAttribute("Flash Data Log Record", "")]
	public class tMIVOMEX_MSG_SSB_DL_REC_OUT : Msg.BaseDataItem
	{
		/// Record type
		[Msg.DataItemAttribute("Record Type", "")]
		public Msg.tMIVOMEX_UINT8 recType;
		/// dl record
		public Msg.tMIVOMEX_MSG_SSB_DL_RECORD dlRecord;
		/// Default constructor.
		public tMIVOMEX_MSG_SSB_DL_REC_OUT()
		{
			// One object becomes both recType and the union's type provider. Loading or setting
			// recType therefore changes which variant dlRecord reports as active, and the union
			// constructor sets the shared value to 1.
			Msg.tMIVOMEX_UINT8 typeProvider;
			typeProvider = new Msg.tMIVOMEX_UINT8();
			recType = typeProvider;
			dlRecord = new Msg.tMIVOMEX_MSG_SSB_DL_RECORD(typeProvider);
		}
		/// Element from native (unmanaged).
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			// recType is read before dlRecord, so the shared type value already holds the new byte
			// when the union is filled.
			System.IntPtr recTypePtr = new System.IntPtr(native.ToPointer());
			recType.FromNative(recTypePtr, fullNativeSize);
			// The union starts at offset 4, so this method never touches bytes 1–3.
			System.IntPtr dlRecordPtr = new System.IntPtr(((byte*)native.ToPointer() + 4));
			dlRecord.FromNative(dlRecordPtr, fullNativeSize);
		}
		/// Convert to native (unmanaged).
		public override unsafe void ToNative(System.IntPtr native)
		{
			// Writes the type byte first, then the union at the same offset 4 that FromNative
			// uses.
			System.IntPtr recTypePtr = new System.IntPtr(native.ToPointer());
			recType.ToNative(recTypePtr);
			System.IntPtr dlRecordPtr = new System.IntPtr(((byte*)native.ToPointer() + 4));
			dlRecord.ToNative(dlRecordPtr);
		}
		/// Get size of of unmanaged item in native bytes.
		public override int GetNativeSize()
		{
			// The 4 bytes up to the union plus the union's 36 bytes give 40.
			return 40;
		}
		/// Set element from list of strings of enumerations and indexes.
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
		{
			// The type entry is consumed before the union's entries, which keeps the shared type
			// value current when the union loads.
			if (!recType.LoadFromStringList(strings, index))
			{
				return false;
			}
			// The union's result decides the overall result once the type has loaded.
			return dlRecord.LoadFromStringList(strings, index);
		}
		/// Build list of strings of enumerations and indexes.
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
		{
			// Saves the type before the union, matching the load order.
			recType.SaveToStringList(strings);
			dlRecord.SaveToStringList(strings);
		}
		/// Compare with other object for equality.
		public override bool Equals(object obj)
		{
			// Returns false for null or for any other type before touching fields.
			Msg.tMIVOMEX_MSG_SSB_DL_REC_OUT cast = obj as Msg.tMIVOMEX_MSG_SSB_DL_REC_OUT;
			if (cast == null)
			{
				return false;
			}
			if (recType.Equals(cast.recType) == false)
			{
				return false;
			}
			// The union comparison runs only when the type bytes already match.
			return dlRecord.Equals(cast.dlRecord);
		}
		/// GetChildItems.
		public override System.Collections.Generic.IList<Msg.BaseDataItem> GetChildItems()
		{
			System.Collections.Generic.List<Msg.BaseDataItem> retList = new System.Collections.Generic.List<Msg.BaseDataItem>();
			// The type item comes first, so callers walking the children see the type before the
			// union.
			retList.Add(recType);
			retList.Add(dlRecord);
			return retList;
		}
		/// Read from a stream of bytes (packed elements).
		public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
		{
			// Reads the type before the union. No bytes are skipped between them here, unlike the
			// offset 4 used in native form.
			if (!recType.LoadFromBinary(stream))
			{
				return false;
			}
			return dlRecord.LoadFromBinary(stream);
		}
		/// Write to a stream of bytes (packed elements).
		public override void SaveToBinary(Msg.BinaryReaderWriter stream)
		{
			// Writes the type and then the union with nothing between them, matching
			// LoadFromBinary.
			recType.SaveToBinary(stream);
			dlRecord.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// One channel's load as a single byte. Its native size of 1 means array entries of this type
	/// sit in consecutive bytes.
	/// </summary>
	[Msg.DataItemAttribute("Channel Load Response", "")]
	public class tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL : Msg.BaseDataItem
	{
		/// Bandwidth, from 0 - 100
		[Msg.DataItemAttribute("CHANNEL_LOAD", "Bandwidth, from 0 - 100")]
		public Msg.tMIVOMEX_UINT8 load = new Msg.tMIVOMEX_UINT8();
		/// Default constructor.
		public tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL()
		{
		}
		/// Element from native (unmanaged).
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			// The single field sits at offset 0, so the item's address is also the field's
			// address.
			System.IntPtr loadPtr = new System.IntPtr(native.ToPointer());
			load.FromNative(loadPtr, fullNativeSize);
		}
		/// Convert to native (unmanaged).
		public override unsafe void ToNative(System.IntPtr native)
		{
			System.IntPtr loadPtr = new System.IntPtr(native.ToPointer());
			load.ToNative(loadPtr);
		}
		/// Get size of of unmanaged item in native bytes.
		public override int GetNativeSize()
		{
			return 1;
		}
		/// Set element from list of strings of enumerations and indexes.
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
		{
			// Consumes exactly the entries of the one load field from the shared index.
			return load.LoadFromStringList(strings, index);
		}
		/// Build list of strings of enumerations and indexes.
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
		{
			load.SaveToStringList(strings);
		}
		/// Compare with other object for equality.
		public override bool Equals(object obj)
		{
			// Null or a different type gives false; otherwise the result is the comparison of the
			// single field.
			Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL cast = obj as Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL;
			if (cast == null)
			{
				return false;
			}
			return load.Equals(cast.load);
		}
		/// GetChildItems.
		public override System.Collections.Generic.IList<Msg.BaseDataItem> GetChildItems()
		{
			// The only child is the load field.
			System.Collections.Generic.List<Msg.BaseDataItem> retList = new System.Collections.Generic.List<Msg.BaseDataItem>();
			retList.Add(load);
			return retList;
		}
		/// Read from a stream of bytes (packed elements).
		public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
		{
			// Reading and writing the single field is the whole binary form.
			return load.LoadFromBinary(stream);
		}
		/// Write to a stream of bytes (packed elements).
		public override void SaveToBinary(Msg.BinaryReaderWriter stream)
		{
			load.SaveToBinary(stream);
		}
	}

	/// <summary>
	/// A channel-load report for one port: three one-byte header fields followed by a variable
	/// array of per-channel load entries.
	/// </summary>
	[Msg.DataItemAttribute("Channel Load Response", "")]
	public class tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP : Msg.BaseDataItem
	{
		/// 0 = Port A, 1 = Port B
		[Msg.DataItemAttribute("PORT", "0 = Port A, 1 = Port B")]
		public Msg.tMIVOMEX_UINT8 port;
		/// Bandwidth, from 0 - 100
		[Msg.DataItemAttribute("TOTAL_LOAD", "Bandwidth, from 0 - 100")]
		public Msg.tMIVOMEX_UINT8 total_load;
		/// count of folowing struct
		[Msg.DataItemAttribute("NUMBER_OF_CHANNELS", "count of folowing struct")]
		public Msg.tMIVOMEX_UINT8 number_of_channels;
		/// Value of NUMBER_OF_CHANNELS serves as size parameter of array load_entry
		public Msg.ArrayTypeVariable<Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL> load_entry;
		/// Default constructor.
		public tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP()
		{
			// port and total_load are created on their own. The count object is shared with the
			// array so that the array reads its size from it directly.
			port = new Msg.tMIVOMEX_UINT8();
			total_load = new Msg.tMIVOMEX_UINT8();
			Msg.tMIVOMEX_UINT8 sizeProvider;
			sizeProvider = new Msg.tMIVOMEX_UINT8();
			number_of_channels = sizeProvider;
			// The array is built with 18 and the shared count. The 18 matches the 18 one-byte
			// slots that GetNativeSize reserves after the header.
			load_entry = new Msg.ArrayTypeVariable<Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP_ONE_CHANNEL>(18, sizeProvider);
		}
		/// Element from native (unmanaged).
		public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
		{
			// The three header bytes sit at offsets 0, 1 and 2.
			System.IntPtr portPtr = new System.IntPtr(native.ToPointer());
			port.FromNative(portPtr, fullNativeSize);
			System.IntPtr totalLoadPtr = new System.IntPtr(((byte*)native.ToPointer() + 1));
			total_load.FromNative(totalLoadPtr, fullNativeSize);
			// The count is read before the array, so load_entry sees the new count when it is
			// filled.
			System.IntPtr numberOfChannelsPtr = new System.IntPtr(((byte*)native.ToPointer() + 2));
			number_of_channels.FromNative(numberOfChannelsPtr, fullNativeSize);
			// The array starts right after the header at offset 3, since each entry is one byte
			// with no padding.
			System.IntPtr loadEntryPtr = new System.IntPtr(((byte*)native.ToPointer() + 3));
			load_entry.FromNative(loadEntryPtr, fullNativeSize);
		}
		/// Convert to native (unmanaged).
		public override unsafe void ToNative(System.IntPtr native)
		{
			// Writes the header and array at the same offsets FromNative reads.
			System.IntPtr portPtr = new System.IntPtr(native.ToPointer());
			port.ToNative(portPtr);
			System.IntPtr totalLoadPtr = new System.IntPtr(((byte*)native.ToPointer() + 1));
			total_load.ToNative(totalLoadPtr);
			System.IntPtr numberOfChannelsPtr = new System.IntPtr(((byte*)native.ToPointer() + 2));
			number_of_channels.ToNative(numberOfChannelsPtr);
			System.IntPtr loadEntryPtr = new System.IntPtr(((byte*)native.ToPointer() + 3));
			load_entry.ToNative(loadEntryPtr);
		}
		/// Get size of of unmanaged item in native bytes.
		public override int GetNativeSize()
		{
			// 3 header bytes plus 18 entries of 1 byte each gives 21.
			return 21;
		}
		/// Set element from list of strings of enumerations and indexes.
		public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
		{
			// Header fields load in declaration order and stop at the first failure, leaving the
			// index advanced past whatever was already consumed.
			if (!port.LoadFromStringList(strings, index))
			{
				return false;
			}
			if (!total_load.LoadFromStringList(strings, index))
			{
				return false;
			}
			// The count must load before the array so the array uses the count from this same
			// list.
			if (!number_of_channels.LoadFromStringList(strings, index))
			{
				return false;
			}
			// The array's result becomes the method's result once all three header fields have
			// loaded.
			return load_entry.LoadFromStringList(strings, index);
		}
		/// Build list of strings of enumerations and indexes.
		public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
		{
			// Saves in the same order the loader reads, with the count before the entries.
			port.SaveToStringList(strings);
			total_load.SaveToStringList(strings);
			number_of_channels.SaveToStringList(strings);
			load_entry.SaveToStringList(strings);
		}
		/// Compare with other object for equality.
		public override bool Equals(object obj)
		{
			// A null argument or a different type yields false.
			Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP cast = obj as Msg.tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP;
			if (cast == null)
			{
				return false;
			}
			if (port.Equals(cast.port) == false)
			{
				return false;
			}
			if (total_load.Equals(cast.total_load) == false)
			{
				return false;
			}
			// Counts are compared before the arrays, so reports with different channel counts
			// differ here before any entries are examined.
			if (number_of_channels.Equals(cast.number_of_channels) == false)
			{
				return false;
			}
			return load_entry.Equals(cast.load_entry);
		}
		/// GetChildItems.
		public override System.Collections.Generic.IList<Msg.BaseDataItem> GetChildItems()
		{
			// Children follow serialization order, with the count before the array it sizes.
			System.Collections.Generic.List<Msg.BaseDataItem> retList = new System.Collections.Generic.List<Msg.BaseDataItem>();
			retList.Add(port);
			retList.Add(total_load);
			retList.Add(number_of_channels);
			retList.Add(load_entry);
			return retList;
		}
		/// Read from a stream of bytes (packed elements).
		public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
		{
			// Binary reading uses the same order and early exit as the string-list loader.
			if (!port.LoadFromBinary(stream))
			{
				return false;
			}
			if (!total_load.LoadFromBinary(stream))
			{
				return false;
			}
			// The count is read from the stream before the array, so the array sees this message's
			// count.
			if (!number_of_channels.LoadFromBinary(stream))
			{
				return false;
			}
			// Once the header succeeds, the array's read result is returned as is.
			return load_entry.LoadFromBinary(stream);
		}
		/// Write to a stream of bytes (packed elements).
		public override void SaveToBinary(Msg.BinaryReaderWriter stream)
		{
			// Writes header fields and then the array, matching LoadFromBinary.
			port.SaveToBinary(stream);
			total_load.SaveToBinary(stream);
			number_of_channels.SaveToBinary(stream);
			load_entry.SaveToBinary(stream);
		}
	}
}
