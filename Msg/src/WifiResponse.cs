/*
 * Maps WiFi and GSM assistance and configuration records between three forms: a fixed native
 * memory layout, a flat list of strings and a binary stream. Each class derives from BaseDataItem
 * and passes every operation on to its fields in one fixed declaration order. The response type
 * hands work to the boundary type, and the boundary type hands it to the boundary point type.
 * Native offsets and total sizes are hard-coded per field, so they must match the peer layout
 * exactly. Variable-length arrays are built in constructors around the count field declared before
 * them, and every load and save method handles that count ahead of its array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Msg
	{
	/// <summary>
	/// A boundary point holds two signed 16-bit values packed into 4 bytes, north at offset 0 and
	/// east at offset 2.
	/// </summary>
	[DataItemAttribute("WiFi Assistance Response", "")]
	public class tBOUNDARY_POINT: BaseDataItem
		{
		public tBOUNDARY_POINT() { }
		[DataItemAttribute("numBoundaryPoints", "")]
		public tMIVOMEX_INT16 relativeNorth = new tMIVOMEX_INT16();
		[DataItemAttribute("boundaryRelN", "")]
		public tMIVOMEX_INT16 relativeEast = new tMIVOMEX_INT16();

		/// <summary>
		/// Reads each field from its own offset in the native block and passes the full native size
		/// unchanged to both children.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr relativeNorth_ptr = new IntPtr(native.ToPointer());
			(relativeNorth).FromNative(relativeNorth_ptr, fullNativeSize);
			
			// East follows the 2-byte north value, which is why its offset is 2.
			IntPtr relativeEast_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(relativeEast).FromNative(relativeEast_ptr, fullNativeSize);
		}

		/// <summary>
		/// Uses the same offsets as FromNative, so the two methods agree on where each value lives.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr relativeNorth_ptr = new IntPtr(native.ToPointer());
			(relativeNorth).ToNative(relativeNorth_ptr);
			
			IntPtr relativeEast_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(relativeEast).ToNative(relativeEast_ptr);
		}

		/// <summary>
		/// Two 2-byte fields with no gap between them: 2 + 2 = 4.
		/// </summary>
		public override int GetNativeSize()
		{
			return 4;
		}

		/// <summary>
		/// Each child consumes its entries and advances index by ref. On the first failure this
		/// returns false, and index is not reset to the value it had on entry.
		/// </summary>
		public override bool LoadFromStringList(IList<String> strings, ref int index)
		{
			if (!(relativeNorth as tMIVOMEX_INT16).LoadFromStringList(strings, ref index)) return false;
			if (!(relativeEast as tMIVOMEX_INT16).LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		/// <summary>
		/// Writes in the same order LoadFromStringList reads, which keeps the two methods in step.
		/// </summary>
		public override void SaveToStringList(IList<String> strings)
		{
			(relativeNorth as tMIVOMEX_INT16).SaveToStringList(strings);
			(relativeEast as tMIVOMEX_INT16).SaveToStringList(strings);
		}


		/// <summary>
		/// Compares field by field and stops at the first mismatch. Null, or an object that is not
		/// this type, gives false.
		/// </summary>
		public override bool Equals(Object obj)
		{
			tBOUNDARY_POINT rhs = obj as tBOUNDARY_POINT;
			if (rhs == null) return false;
			if (!relativeNorth.Equals(rhs.relativeNorth)) return false;
			if (!relativeEast.Equals(rhs.relativeEast)) return false;
			return true;
		}

		/// <summary>
		/// Returns a new list that holds the field objects themselves, in declaration order, so
		/// changes made through the items reach this record.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(relativeNorth);
			items.Add(relativeEast);
			return items;
		}
		/// <summary>
		/// Stops at the first field that fails and returns false. Any field read before that point
		/// keeps its newly loaded value.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!(relativeNorth as tMIVOMEX_INT16).LoadFromBinary(stream)) return false;
			if (!(relativeEast as tMIVOMEX_INT16).LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes north then east, the order LoadFromBinary expects.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			(relativeNorth as tMIVOMEX_INT16).SaveToBinary(stream);
			(relativeEast as tMIVOMEX_INT16).SaveToBinary(stream);
		}
		}
	/// <summary>
	/// Boundary region layout: a reference position in the first 12 bytes, top at 12, bottom at 14,
	/// the point count at 16 and up to 8 points starting at 18.
	/// </summary>
	[DataItemAttribute("WiFi Assistance Response", "")]
	public class tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY: BaseDataItem
		{
		/// <summary>
		/// Field initializers run before this body, so numBoundaryPoints already exists when it is
		/// handed to the array. The 8 matches the native room for 8 four-byte points at offsets 18
		/// to 49.
		/// </summary>
		public tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY()
		{
			boundaryPoint = new ArrayTypeVariable<tBOUNDARY_POINT>(8, numBoundaryPoints);
		}
		/// <summary>
		/// The next field starts at 12, so the native form of this position has to fit in the first
		/// 12 bytes.
		/// </summary>
		public tRefPos pos = new tRefPos();
		[DataItemAttribute("boundaryRefPosAlt", "")]
		public tMIVOMEX_INT16 top = new tMIVOMEX_INT16();
		[DataItemAttribute("boundaryTop", "")]
		public tMIVOMEX_INT16 bottom = new tMIVOMEX_INT16();
		[DataItemAttribute("boundaryBottom", "")]
		public tMIVOMEX_UINT8 numBoundaryPoints = new tMIVOMEX_UINT8();
		/// <summary>
		/// Assigned in the constructor rather than by an initializer because it is built around the
		/// count field object.
		/// </summary>
		public ArrayTypeVariable<tBOUNDARY_POINT> boundaryPoint;

		/// <summary>
		/// Byte 17 is skipped: the 1-byte count at 16 is followed by the point array at 18.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr pos_ptr = new IntPtr(native.ToPointer());
			(pos).FromNative(pos_ptr, fullNativeSize);
			
			IntPtr top_ptr = new IntPtr((byte*)native.ToPointer()+12);
			(top).FromNative(top_ptr, fullNativeSize);
			
			IntPtr bottom_ptr = new IntPtr((byte*)native.ToPointer()+14);
			(bottom).FromNative(bottom_ptr, fullNativeSize);
			
			IntPtr numBoundaryPoints_ptr = new IntPtr((byte*)native.ToPointer()+16);
			(numBoundaryPoints).FromNative(numBoundaryPoints_ptr, fullNativeSize);
			
			IntPtr boundaryPoint_ptr = new IntPtr((byte*)native.ToPointer()+18);
			(boundaryPoint).FromNative(boundaryPoint_ptr, fullNativeSize);
		}

		/// <summary>
		/// Uses the same offsets as FromNative. None of the offsets here points at byte 17 or at
		/// bytes 50 and 51.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr pos_ptr = new IntPtr(native.ToPointer());
			(pos).ToNative(pos_ptr);
			
			IntPtr top_ptr = new IntPtr((byte*)native.ToPointer()+12);
			(top).ToNative(top_ptr);
			
			IntPtr bottom_ptr = new IntPtr((byte*)native.ToPointer()+14);
			(bottom).ToNative(bottom_ptr);
			
			IntPtr numBoundaryPoints_ptr = new IntPtr((byte*)native.ToPointer()+16);
			(numBoundaryPoints).ToNative(numBoundaryPoints_ptr);
			
			IntPtr boundaryPoint_ptr = new IntPtr((byte*)native.ToPointer()+18);
			(boundaryPoint).ToNative(boundaryPoint_ptr);
		}

		/// <summary>
		/// 18 bytes before the array plus 8 points of 4 bytes makes 50. The total of 52 leaves two
		/// bytes after the array.
		/// </summary>
		public override int GetNativeSize()
		{
			return 52;
		}

		/// <summary>
		/// The count is loaded before the array it was built with. Every load and save method here
		/// keeps that order, so keep it when adding fields.
		/// </summary>
		public override bool LoadFromStringList(IList<String> strings, ref int index)
		{
			if (!(pos as tRefPos).LoadFromStringList(strings, ref index)) return false;
			if (!(top as tMIVOMEX_INT16).LoadFromStringList(strings, ref index)) return false;
			if (!(bottom as tMIVOMEX_INT16).LoadFromStringList(strings, ref index)) return false;
			if (!(numBoundaryPoints as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(boundaryPoint as ArrayType<tBOUNDARY_POINT>).LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<String> strings)
		{
			(pos as tRefPos).SaveToStringList(strings);
			(top as tMIVOMEX_INT16).SaveToStringList(strings);
			(bottom as tMIVOMEX_INT16).SaveToStringList(strings);
			(numBoundaryPoints as tMIVOMEX_UINT8).SaveToStringList(strings);
			(boundaryPoint as ArrayType<tBOUNDARY_POINT>).SaveToStringList(strings);
		}


		/// <summary>
		/// Compares the nested position and the point array through their own Equals, and checks
		/// the count separately.
		/// </summary>
		public override bool Equals(Object obj)
		{
			tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY rhs = obj as tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY;
			if (rhs == null) return false;
			if (!pos.Equals(rhs.pos)) return false;
			if (!top.Equals(rhs.top)) return false;
			if (!bottom.Equals(rhs.bottom)) return false;
			if (!numBoundaryPoints.Equals(rhs.numBoundaryPoints)) return false;
			if (!boundaryPoint.Equals(rhs.boundaryPoint)) return false;
			return true;
		}

		/// <summary>
		/// The count and the array appear as separate children even though the array was
		/// constructed around the count.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(pos);
			items.Add(top);
			items.Add(bottom);
			items.Add(numBoundaryPoints);
			items.Add(boundaryPoint);
			return items;
		}
		/// <summary>
		/// Reads fields in the same sequence as the string form: position, top, bottom, count, then
		/// points.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!(pos as tRefPos).LoadFromBinary(stream)) return false;
			if (!(top as tMIVOMEX_INT16).LoadFromBinary(stream)) return false;
			if (!(bottom as tMIVOMEX_INT16).LoadFromBinary(stream)) return false;
			if (!(numBoundaryPoints as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(boundaryPoint as ArrayType<tBOUNDARY_POINT>).LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes in the order LoadFromBinary reads, with the count ahead of the points.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			(pos as tRefPos).SaveToBinary(stream);
			(top as tMIVOMEX_INT16).SaveToBinary(stream);
			(bottom as tMIVOMEX_INT16).SaveToBinary(stream);
			(numBoundaryPoints as tMIVOMEX_UINT8).SaveToBinary(stream);
			(boundaryPoint as ArrayType<tBOUNDARY_POINT>).SaveToBinary(stream);
		}
		}
	/// <summary>
	/// Response layout: five single bytes at offsets 0 to 4, then the boundary at 8 and the access
	/// point list at 60.
	/// </summary>
	[DataItemAttribute("GSM Assistance Response Boundary", "")]
	public class tMIVOMEX_MSG_SSB_GSM_AST_RSP: BaseDataItem
		{
		public tMIVOMEX_MSG_SSB_GSM_AST_RSP() { }
		[DataItemAttribute("SeqNo", "Message sequence number within data set")]
		public tMIVOMEX_UINT8 seqNo = new tMIVOMEX_UINT8();
		[DataItemAttribute("EndSeqNo", "Sequence number of last response in data set")]
		public tMIVOMEX_UINT8 endSeqNo = new tMIVOMEX_UINT8();
		[DataItemAttribute("ActionType", "reserved for future use")]
		public tMIVOMEX_UINT8 actionType = new tMIVOMEX_UINT8();
		[DataItemAttribute("ScaleUnit", "units of 0.125m")]
		public tMIVOMEX_UINT8 scaleUnit = new tMIVOMEX_UINT8();
		/// <summary>
		/// fmt is stored, compared and serialized like any other byte. No method here reads it to
		/// choose between boundary and apList, so both are always carried.
		/// </summary>
		[DataItemAttribute("PositionFormatType", "todo, 0=boundary, 1=AP List")]
		public tMIVOMEX_UINT8 fmt = new tMIVOMEX_UINT8();
		/// <summary>
		/// Its 52-byte native form runs from offset 8 to 59 and ends exactly where apList begins.
		/// </summary>
		public tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY boundary = new tMIVOMEX_MSG_SSB_WIFI_AST_BOUNDARY();
		public tMIVOMEX_GSM_AST_APLIST apList = new tMIVOMEX_GSM_AST_APLIST();

		/// <summary>
		/// Bytes 5 to 7 are skipped, so the boundary starts at 8.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr seqNo_ptr = new IntPtr(native.ToPointer());
			(seqNo).FromNative(seqNo_ptr, fullNativeSize);
			
			IntPtr endSeqNo_ptr = new IntPtr((byte*)native.ToPointer()+1);
			(endSeqNo).FromNative(endSeqNo_ptr, fullNativeSize);
			
			IntPtr actionType_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(actionType).FromNative(actionType_ptr, fullNativeSize);
			
			IntPtr scaleUnit_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(scaleUnit).FromNative(scaleUnit_ptr, fullNativeSize);
			
			IntPtr fmt_ptr = new IntPtr((byte*)native.ToPointer()+4);
			(fmt).FromNative(fmt_ptr, fullNativeSize);
			
			// The boundary receives the same fullNativeSize as the header bytes, not a size
			// reduced by its offset.
			IntPtr boundary_ptr = new IntPtr((byte*)native.ToPointer()+8);
			(boundary).FromNative(boundary_ptr, fullNativeSize);
			
			IntPtr apList_ptr = new IntPtr((byte*)native.ToPointer()+60);
			(apList).FromNative(apList_ptr, fullNativeSize);
		}

		/// <summary>
		/// Writes every field, boundary and apList alike, at the offsets FromNative reads.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr seqNo_ptr = new IntPtr(native.ToPointer());
			(seqNo).ToNative(seqNo_ptr);
			
			IntPtr endSeqNo_ptr = new IntPtr((byte*)native.ToPointer()+1);
			(endSeqNo).ToNative(endSeqNo_ptr);
			
			IntPtr actionType_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(actionType).ToNative(actionType_ptr);
			
			IntPtr scaleUnit_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(scaleUnit).ToNative(scaleUnit_ptr);
			
			IntPtr fmt_ptr = new IntPtr((byte*)native.ToPointer()+4);
			(fmt).ToNative(fmt_ptr);
			
			IntPtr boundary_ptr = new IntPtr((byte*)native.ToPointer()+8);
			(boundary).ToNative(boundary_ptr);
			
			IntPtr apList_ptr = new IntPtr((byte*)native.ToPointer()+60);
			(apList).ToNative(apList_ptr);
		}

		/// <summary>
		/// 60 bytes up to apList plus the 4124 bytes left after it makes 4184.
		/// </summary>
		public override int GetNativeSize()
		{
			return 4184;
		}

		/// <summary>
		/// The scalar fields are cast, while boundary and apList are called directly. Both nested
		/// records are loaded every time, whatever fmt holds.
		/// </summary>
		public override bool LoadFromStringList(IList<String> strings, ref int index)
		{
			if (!(seqNo as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(endSeqNo as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(actionType as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(scaleUnit as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(fmt as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!boundary.LoadFromStringList(strings, ref index)) return false;
			if (!apList.LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<String> strings)
		{
			(seqNo as tMIVOMEX_UINT8).SaveToStringList(strings);
			(endSeqNo as tMIVOMEX_UINT8).SaveToStringList(strings);
			(actionType as tMIVOMEX_UINT8).SaveToStringList(strings);
			(scaleUnit as tMIVOMEX_UINT8).SaveToStringList(strings);
			(fmt as tMIVOMEX_UINT8).SaveToStringList(strings);
			// The nested records append their own entries after the five header values, boundary
			// first, matching the load order.
			boundary.SaveToStringList(strings);
			apList.SaveToStringList(strings);
		}


		/// <summary>
		/// A deep comparison: the nested boundary and access point list are checked through their
		/// own Equals after the five header bytes.
		/// </summary>
		public override bool Equals(Object obj)
		{
			tMIVOMEX_MSG_SSB_GSM_AST_RSP rhs = obj as tMIVOMEX_MSG_SSB_GSM_AST_RSP;
			if (rhs == null) return false;
			if (!seqNo.Equals(rhs.seqNo)) return false;
			if (!endSeqNo.Equals(rhs.endSeqNo)) return false;
			if (!actionType.Equals(rhs.actionType)) return false;
			if (!scaleUnit.Equals(rhs.scaleUnit)) return false;
			if (!fmt.Equals(rhs.fmt)) return false;
			if (!boundary.Equals(rhs.boundary)) return false;
			if (!apList.Equals(rhs.apList)) return false;
			return true;
		}

		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(seqNo);
			items.Add(endSeqNo);
			items.Add(actionType);
			items.Add(scaleUnit);
			items.Add(fmt);
			items.Add(boundary);
			items.Add(apList);
			return items;
		}
		/// <summary>
		/// Reads the same sequence as the string form: five bytes, then boundary, then apList.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!(seqNo as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(endSeqNo as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(actionType as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(scaleUnit as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(fmt as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!boundary.LoadFromBinary(stream)) return false;
			if (!apList.LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes header bytes, boundary and apList in the order LoadFromBinary consumes them.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			(seqNo as tMIVOMEX_UINT8).SaveToBinary(stream);
			(endSeqNo as tMIVOMEX_UINT8).SaveToBinary(stream);
			(actionType as tMIVOMEX_UINT8).SaveToBinary(stream);
			(scaleUnit as tMIVOMEX_UINT8).SaveToBinary(stream);
			(fmt as tMIVOMEX_UINT8).SaveToBinary(stream);
			boundary.SaveToBinary(stream);
			apList.SaveToBinary(stream);
		}
		}
	/// <summary>
	/// WiFi scan configuration layout: three single bytes at offsets 0 to 2, then up to 32 one-byte
	/// channels starting at 3, 35 bytes in all.
	/// </summary>
	[DataItemAttribute("Configuration Request WiFi", "")]
	public class tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI: BaseDataItem
		{
		public tMIVOMEX_UINT8 scanDwell = new tMIVOMEX_UINT8();
		public tMIVOMEX_UINT8 numScans = new tMIVOMEX_UINT8();
		public tMIVOMEX_UINT8 numChans = new tMIVOMEX_UINT8();
		public ArrayTypeVariable<tMIVOMEX_UINT8> channels;

		/// <summary>
		/// numChans is created by its initializer before this body runs, so the array receives an
		/// existing count object. The 32 matches the bytes from offset 3 to 34.
		/// </summary>
		public tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI()
		{
			channels = new ArrayTypeVariable<tMIVOMEX_UINT8>(32, numChans);
		}

		/// <summary>
		/// There is no padding: each byte follows the one before it, and the channel array starts
		/// right after the count at offset 3.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr scanDwell_ptr = new IntPtr(native.ToPointer());
			(scanDwell).FromNative(scanDwell_ptr, fullNativeSize);
			
			IntPtr numScans_ptr = new IntPtr((byte*)native.ToPointer()+1);
			(numScans).FromNative(numScans_ptr, fullNativeSize);
			
			IntPtr numChans_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(numChans).FromNative(numChans_ptr, fullNativeSize);
			
			IntPtr channels_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(channels).FromNative(channels_ptr, fullNativeSize);
		}

		/// <summary>
		/// Uses the same offsets as FromNative: 0, 1, 2 and 3.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr scanDwell_ptr = new IntPtr(native.ToPointer());
			(scanDwell).ToNative(scanDwell_ptr);
			
			IntPtr numScans_ptr = new IntPtr((byte*)native.ToPointer()+1);
			(numScans).ToNative(numScans_ptr);
			
			IntPtr numChans_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(numChans).ToNative(numChans_ptr);
			
			IntPtr channels_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(channels).ToNative(channels_ptr);
		}

		/// <summary>
		/// 3 single-byte fields plus 32 one-byte channels: 3 + 32 = 35.
		/// </summary>
		public override int GetNativeSize()
		{
			return 35;
		}

		/// <summary>
		/// The count is read before the channels, the same order the binary and native forms use.
		/// </summary>
		public override bool LoadFromStringList(IList<String> strings, ref int index)
		{
			if (!(scanDwell as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(numScans as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(numChans as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(channels as ArrayType<tMIVOMEX_UINT8>).LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<String> strings)
		{
			(scanDwell as tMIVOMEX_UINT8).SaveToStringList(strings);
			(numScans as tMIVOMEX_UINT8).SaveToStringList(strings);
			(numChans as tMIVOMEX_UINT8).SaveToStringList(strings);
			(channels as ArrayType<tMIVOMEX_UINT8>).SaveToStringList(strings);
		}


		/// <summary>
		/// Stops at the first differing field. The count is compared on its own before the channel
		/// array.
		/// </summary>
		public override bool Equals(Object obj)
		{
			tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI rhs = obj as tMIVOMEX_MSG_SSB_TECH_CONFIG_WIFI;
			if (rhs == null) return false;
			if (!scanDwell.Equals(rhs.scanDwell)) return false;
			if (!numScans.Equals(rhs.numScans)) return false;
			if (!numChans.Equals(rhs.numChans)) return false;
			if (!channels.Equals(rhs.channels)) return false;
			return true;
		}

		/// <summary>
		/// Returns the field objects themselves in declaration order, not copies.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(scanDwell);
			items.Add(numScans);
			items.Add(numChans);
			items.Add(channels);
			return items;
		}
		/// <summary>
		/// Returns false at the first field that fails, leaving the fields loaded before it
		/// changed.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!(scanDwell as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(numScans as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(numChans as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(channels as ArrayType<tMIVOMEX_UINT8>).LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes scan dwell, scan count, channel count, then channels, the order LoadFromBinary
		/// expects.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			(scanDwell as tMIVOMEX_UINT8).SaveToBinary(stream);
			(numScans as tMIVOMEX_UINT8).SaveToBinary(stream);
			(numChans as tMIVOMEX_UINT8).SaveToBinary(stream);
			(channels as ArrayType<tMIVOMEX_UINT8>).SaveToBinary(stream);
		}
		}
	/// <summary>
	/// GSM scan configuration layout: a 16-bit value at offset 0, two bytes at 2 and 3, then up to
	/// 64 two-byte values from 4, 132 bytes in all.
	/// </summary>
	[DataItemAttribute("Configuration Request WiFi", "")]
	public class tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM: BaseDataItem
		{
		[DataItemAttribute("ScanDwellTime", "")]
		public tMIVOMEX_UINT16 bands = new tMIVOMEX_UINT16();
		[DataItemAttribute("NumScans", "")]
		public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
		[DataItemAttribute("NumChans", "")]
		public tMIVOMEX_UINT8 numArfcns = new tMIVOMEX_UINT8();
		[DataItemAttribute("MeasChans", "")]
		public ArrayTypeVariable<tMIVOMEX_UINT16> arfcns;

		/// <summary>
		/// numArfcns exists before this body runs, so it can be handed to the array. 64 entries of
		/// 2 bytes fill offsets 4 to 131.
		/// </summary>
		public tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM()
		{
			arfcns = new ArrayTypeVariable<tMIVOMEX_UINT16>(64, numArfcns);
		}

		/// <summary>
		/// The 16-bit bands value occupies offsets 0 and 1, so mode starts at 2.
		/// </summary>
		public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
			IntPtr bands_ptr = new IntPtr(native.ToPointer());
			(bands).FromNative(bands_ptr, fullNativeSize);
			
			IntPtr mode_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(mode).FromNative(mode_ptr, fullNativeSize);
			
			IntPtr numArfcns_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(numArfcns).FromNative(numArfcns_ptr, fullNativeSize);
			
			// The array starts right after the 1-byte count at 3, so the 2-byte entries begin at
			// an even offset.
			IntPtr arfcns_ptr = new IntPtr((byte*)native.ToPointer()+4);
			(arfcns).FromNative(arfcns_ptr, fullNativeSize);
		}

		/// <summary>
		/// Mirrors FromNative offset for offset.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
			IntPtr bands_ptr = new IntPtr(native.ToPointer());
			(bands).ToNative(bands_ptr);
			
			IntPtr mode_ptr = new IntPtr((byte*)native.ToPointer()+2);
			(mode).ToNative(mode_ptr);
			
			IntPtr numArfcns_ptr = new IntPtr((byte*)native.ToPointer()+3);
			(numArfcns).ToNative(numArfcns_ptr);
			
			IntPtr arfcns_ptr = new IntPtr((byte*)native.ToPointer()+4);
			(arfcns).ToNative(arfcns_ptr);
		}

		/// <summary>
		/// 4 bytes before the array plus 64 × 2 = 128 makes 132.
		/// </summary>
		public override int GetNativeSize()
		{
			return 132;
		}

		/// <summary>
		/// Stops at the first field that fails. numArfcns is read before the array that was built
		/// around it.
		/// </summary>
		public override bool LoadFromStringList(IList<String> strings, ref int index)
		{
			if (!(bands as tMIVOMEX_UINT16).LoadFromStringList(strings, ref index)) return false;
			if (!(mode as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(numArfcns as tMIVOMEX_UINT8).LoadFromStringList(strings, ref index)) return false;
			if (!(arfcns as ArrayType<tMIVOMEX_UINT16>).LoadFromStringList(strings, ref index)) return false;
			return true;
		}

		public override void SaveToStringList(IList<String> strings)
		{
			(bands as tMIVOMEX_UINT16).SaveToStringList(strings);
			(mode as tMIVOMEX_UINT8).SaveToStringList(strings);
			(numArfcns as tMIVOMEX_UINT8).SaveToStringList(strings);
			(arfcns as ArrayType<tMIVOMEX_UINT16>).SaveToStringList(strings);
		}


		/// <summary>
		/// The same short-circuit comparison as the other records, with the count and the array
		/// checked separately.
		/// </summary>
		public override bool Equals(Object obj)
		{
			tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM rhs = obj as tMIVOMEX_MSG_SSB_TECH_CONFIG_GSM;
			if (rhs == null) return false;
			if (!bands.Equals(rhs.bands)) return false;
			if (!mode.Equals(rhs.mode)) return false;
			if (!numArfcns.Equals(rhs.numArfcns)) return false;
			if (!arfcns.Equals(rhs.arfcns)) return false;
			return true;
		}

		/// <summary>
		/// Lists bands, mode, count and array as the four children, in declaration order.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			List<BaseDataItem> items = new List<BaseDataItem>();
			items.Add(bands);
			items.Add(mode);
			items.Add(numArfcns);
			items.Add(arfcns);
			return items;
		}
		/// <summary>
		/// Reads bands, mode, count, then arfcns, and returns false at the first failure.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
			if (!(bands as tMIVOMEX_UINT16).LoadFromBinary(stream)) return false;
			if (!(mode as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(numArfcns as tMIVOMEX_UINT8).LoadFromBinary(stream)) return false;
			if (!(arfcns as ArrayType<tMIVOMEX_UINT16>).LoadFromBinary(stream)) return false;
			return true;
		}
		/// <summary>
		/// Writes in the order LoadFromBinary reads, keeping the count ahead of its array.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
			(bands as tMIVOMEX_UINT16).SaveToBinary(stream);
			(mode as tMIVOMEX_UINT8).SaveToBinary(stream);
			(numArfcns as tMIVOMEX_UINT8).SaveToBinary(stream);
			(arfcns as ArrayType<tMIVOMEX_UINT16>).SaveToBinary(stream);
		}
		}

	}
