/*
 * Converts a fixed 2660-byte native record into fields and back, and also into a string list, a
 * binary stream and a child-item list. The record holds a timestamp and a scale byte, then four
 * count-and-array pairs: 5 reference positions, 30 anchors, 100 cell entries and 254 observations.
 * After these come a list id and two trailing link records. FromNative and ToNative place each
 * field at a hard-coded byte offset. The string and binary paths read and write the fields back to
 * back in declaration order, so both the offsets and the order must be updated together when a
 * field is added or moved.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("GSM Harvest Report", "")]
	public class tMIVOMEX_MSG_SSB_GSM_HARVEST_REPORT : BaseDataItem
	{
        [DataItem("ScaleUnit", "gps time of most recent update")]
        public tMIVOMEX_UINT32 timestampGPS = new tMIVOMEX_UINT32();
        [DataItem("timestampGPS", "")]
        public tMIVOMEX_UINT8 scaleUnit = new tMIVOMEX_UINT8();
		[DataItem("NUM_REF_PTS", "reference lats and lons are u32 in circles/2^32")]
		public tMIVOMEX_UINT8 numRefPts = new tMIVOMEX_UINT8();
		/// <summary>
		/// Fixed capacity of 5. numRefPts sits beside it, but nothing in this class checks it
		/// against this length or limits how many entries are handled.
		/// </summary>
		public ArrayType<tRefPos> refPos = new ArrayType<tRefPos>(5);
		[DataItem("NUM_ANCHORS", "")]
		public tMIVOMEX_UINT8 numAnchors = new tMIVOMEX_UINT8();
		public ArrayType<tWIFI_Anchor> anchorList = new ArrayType<tWIFI_Anchor>(30);
		[DataItem("metaData", "")]
		public tMIVOMEX_UINT8 numAPs = new tMIVOMEX_UINT8();
		public ArrayType<tMIVOMEX_GSM_CELL_ID> apList = new ArrayType<tMIVOMEX_GSM_CELL_ID>(100);
		[DataItem("BSIC", "")]
		public tMIVOMEX_UINT8 numObs = new tMIVOMEX_UINT8();
		public ArrayType<tWIFI_Obs> obsList = new ArrayType<tWIFI_Obs>(254);
		[DataItem("GSMRxLev", "")]
		public tMIVOMEX_UINT32 listId = new tMIVOMEX_UINT32();
        /// <summary>
        /// The last two fields sit at offsets 2644 and 2652, 8 bytes each given the 2660 total.
        /// </summary>
        public tWIFI_HRV_MSG_REF prevIdAndAnc = new tWIFI_HRV_MSG_REF();
        public tWIFI_HRV_MSG_REF nextIdAndAnc = new tWIFI_HRV_MSG_REF();

		/// <summary>
		/// Every child receives a pointer into the same buffer plus the unchanged fullNativeSize.
		/// The offsets below carry the whole layout, with gaps where a small field is followed by
		/// one that starts further on.
		/// </summary>
		public override void FromNative(IntPtr native, int fullNativeSize)
		{
            unsafe
            {
                IntPtr ptr_timestampGPS = new IntPtr(native.ToPointer());
                timestampGPS.FromNative(ptr_timestampGPS, fullNativeSize);
                IntPtr ptr_scaleUnit = new IntPtr(((byte*)native.ToPointer()) + 4);
                scaleUnit.FromNative(ptr_scaleUnit, fullNativeSize);
                // scaleUnit occupies byte 4 and numRefPts byte 5; bytes 6 and 7 are skipped, so
                // refPos begins at 8.
                IntPtr ptr_numRefPts = new IntPtr(((byte*)native.ToPointer()) + 5);
                numRefPts.FromNative(ptr_numRefPts, fullNativeSize);
                IntPtr ptr_refPos = new IntPtr(((byte*)native.ToPointer()) + 8);
                refPos.FromNative(ptr_refPos, fullNativeSize);
                // refPos spans bytes 8 to 67, which is 60 bytes for 5 entries, 12 each. numAnchors
                // is byte 68, and anchorList starts at 72 after skipping bytes 69 to 71.
                IntPtr ptr_numAnchors = new IntPtr(((byte*)native.ToPointer()) + 68);
                numAnchors.FromNative(ptr_numAnchors, fullNativeSize);
                IntPtr ptr_anchorList = new IntPtr(((byte*)native.ToPointer()) + 72);
                anchorList.FromNative(ptr_anchorList, fullNativeSize);
                // anchorList spans bytes 72 to 671, which is 600 bytes for 30 entries, 20 each.
                // numAPs is byte 672, and one skipped byte puts apList at 674.
                IntPtr ptr_numAPs = new IntPtr(((byte*)native.ToPointer()) + 672);
                numAPs.FromNative(ptr_numAPs, fullNativeSize);
                IntPtr ptr_apList = new IntPtr(((byte*)native.ToPointer()) + 674);
                apList.FromNative(ptr_apList, fullNativeSize);
                // apList spans bytes 674 to 1873, which is 1200 bytes for 100 entries, 12 each.
                // numObs at 1874 is followed directly by obsList at 1875, with no gap.
                IntPtr ptr_numObs = new IntPtr(((byte*)native.ToPointer()) + 1874);
                numObs.FromNative(ptr_numObs, fullNativeSize);
                IntPtr ptr_obsList = new IntPtr(((byte*)native.ToPointer()) + 1875);
                obsList.FromNative(ptr_obsList, fullNativeSize);
                // obsList gets the 765 bytes from 1875 up to listId at 2640, and 2640 is a
                // multiple of 4.
                IntPtr ptr_listId = new IntPtr(((byte*)native.ToPointer()) + 2640);
                listId.FromNative(ptr_listId, fullNativeSize);
                IntPtr ptr_prevIdAndAnc = new IntPtr(((byte*)native.ToPointer()) + 2644);
                prevIdAndAnc.FromNative(ptr_prevIdAndAnc, fullNativeSize);
                IntPtr ptr_nextIdAndAnc = new IntPtr(((byte*)native.ToPointer()) + 2652);
                nextIdAndAnc.FromNative(ptr_nextIdAndAnc, fullNativeSize);
            }
        }

        /// <summary>
        /// Uses the same offsets as FromNative. Nothing here checks bounds, so the buffer must hold
        /// at least GetNativeSize bytes. This method itself writes nothing at the skipped offsets.
        /// </summary>
        public override void ToNative(IntPtr native)
		{
            unsafe
            {
                IntPtr ptr_timestampGPS = new IntPtr(native.ToPointer());
                timestampGPS.ToNative(ptr_timestampGPS);
                IntPtr ptr_scaleUnit = new IntPtr(((byte*)native.ToPointer()) + 4);
                scaleUnit.ToNative(ptr_scaleUnit);
                IntPtr ptr_numRefPts = new IntPtr(((byte*)native.ToPointer()) + 5);
                numRefPts.ToNative(ptr_numRefPts);
                IntPtr ptr_refPos = new IntPtr(((byte*)native.ToPointer()) + 8);
                refPos.ToNative(ptr_refPos);
                IntPtr ptr_numAnchors = new IntPtr(((byte*)native.ToPointer()) + 68);
                numAnchors.ToNative(ptr_numAnchors);
                IntPtr ptr_anchorList = new IntPtr(((byte*)native.ToPointer()) + 72);
                anchorList.ToNative(ptr_anchorList);
                IntPtr ptr_numAPs = new IntPtr(((byte*)native.ToPointer()) + 672);
                numAPs.ToNative(ptr_numAPs);
                IntPtr ptr_apList = new IntPtr(((byte*)native.ToPointer()) + 674);
                apList.ToNative(ptr_apList);
                IntPtr ptr_numObs = new IntPtr(((byte*)native.ToPointer()) + 1874);
                numObs.ToNative(ptr_numObs);
                IntPtr ptr_obsList = new IntPtr(((byte*)native.ToPointer()) + 1875);
                obsList.ToNative(ptr_obsList);
                IntPtr ptr_listId = new IntPtr(((byte*)native.ToPointer()) + 2640);
                listId.ToNative(ptr_listId);
                IntPtr ptr_prevIdAndAnc = new IntPtr(((byte*)native.ToPointer()) + 2644);
                prevIdAndAnc.ToNative(ptr_prevIdAndAnc);
                IntPtr ptr_nextIdAndAnc = new IntPtr(((byte*)native.ToPointer()) + 2652);
                nextIdAndAnc.ToNative(ptr_nextIdAndAnc);
            }
        }

		/// <summary>
		/// Matches the end of nextIdAndAnc: 2652 plus 8.
		/// </summary>
		public override int GetNativeSize() { return 2660; }

		/// <summary>
		/// Reads the fields in declaration order, and each child moves index past the strings it
		/// used. The first failure returns false; the fields before it have already been loaded and
		/// the ones after it are not read.
		/// </summary>
		public override bool LoadFromStringList(IList<string> strings, ref int index)
		{
            if (!timestampGPS.LoadFromStringList(strings, ref index))
				return false;
            if (!scaleUnit.LoadFromStringList(strings, ref index))
				return false;
            if (!numRefPts.LoadFromStringList(strings, ref index))
				return false;
            if (!refPos.LoadFromStringList(strings, ref index))
				return false;
            if (!numAnchors.LoadFromStringList(strings, ref index))
				return false;
            if (!anchorList.LoadFromStringList(strings, ref index))
				return false;
            if (!numAPs.LoadFromStringList(strings, ref index))
				return false;
            if (!apList.LoadFromStringList(strings, ref index))
				return false;
            if (!numObs.LoadFromStringList(strings, ref index))
				return false;
            if (!obsList.LoadFromStringList(strings, ref index))
				return false;
            if (!listId.LoadFromStringList(strings, ref index))
				return false;
            if (!prevIdAndAnc.LoadFromStringList(strings, ref index))
				return false;
            if (!nextIdAndAnc.LoadFromStringList(strings, ref index))
				return false;
			return true;
		}
		
		/// <summary>
		/// Appends in the order LoadFromStringList expects, so a saved list reloads field by field.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
		{
            timestampGPS.SaveToStringList(strings);
            scaleUnit.SaveToStringList(strings);
            numRefPts.SaveToStringList(strings);
            refPos.SaveToStringList(strings);
            numAnchors.SaveToStringList(strings);
            anchorList.SaveToStringList(strings);
            numAPs.SaveToStringList(strings);
            apList.SaveToStringList(strings);
            numObs.SaveToStringList(strings);
            obsList.SaveToStringList(strings);
            listId.SaveToStringList(strings);
            prevIdAndAnc.SaveToStringList(strings);
            nextIdAndAnc.SaveToStringList(strings);
		}

		public override bool Equals(object obj)
		{
			// A null or an object of a different type gives false. Otherwise all thirteen fields
			// must match; they are checked in declaration order, and the first difference returns
			// false.
			tMIVOMEX_MSG_SSB_GSM_HARVEST_REPORT val = obj as tMIVOMEX_MSG_SSB_GSM_HARVEST_REPORT;
			if(val == null)
				return false;
            if (!timestampGPS.Equals(val.timestampGPS))
				return false;
            if (!scaleUnit.Equals(val.scaleUnit))
				return false;
            if (!numRefPts.Equals(val.numRefPts))
				return false;
            if (!refPos.Equals(val.refPos))
				return false;
            if (!numAnchors.Equals(val.numAnchors))
				return false;
            if (!anchorList.Equals(val.anchorList))
				return false;
            if (!numAPs.Equals(val.numAPs))
				return false;
            if (!apList.Equals(val.apList))
				return false;
            if (!numObs.Equals(val.numObs))
				return false;
            if (!obsList.Equals(val.obsList))
				return false;
            if (!listId.Equals(val.listId))
				return false;
            if (!prevIdAndAnc.Equals(val.prevIdAndAnc))
				return false;
            if (!nextIdAndAnc.Equals(val.nextIdAndAnc))
				return false;
			return true;
		}
		
		/// <summary>
		/// Builds a new list on each call, in the same order the load and save methods use.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
		{
			var items = new List<BaseDataItem>();
			items.Add(timestampGPS);
			items.Add(scaleUnit);
			items.Add(numRefPts);
			items.Add(refPos);
			items.Add(numAnchors);
			items.Add(anchorList);
			items.Add(numAPs);
			items.Add(apList);
			items.Add(numObs);
			items.Add(obsList);
			items.Add(listId);
			items.Add(prevIdAndAnc);
			items.Add(nextIdAndAnc);
			return items;
		}
        
		/// <summary>
		/// Reads the fields one after another. Unlike the native layout, this method inserts no gap
		/// bytes between them. It stops at the first child that fails.
		/// </summary>
		public override bool LoadFromBinary(BinaryReaderWriter stream)
		{
            if (!timestampGPS.LoadFromBinary(stream))
				return false;
            if (!scaleUnit.LoadFromBinary(stream))
				return false;
            if (!numRefPts.LoadFromBinary(stream))
				return false;
            if (!refPos.LoadFromBinary(stream))
				return false;
            if (!numAnchors.LoadFromBinary(stream))
				return false;
            if (!anchorList.LoadFromBinary(stream))
				return false;
            if (!numAPs.LoadFromBinary(stream))
				return false;
            if (!apList.LoadFromBinary(stream))
				return false;
            if (!numObs.LoadFromBinary(stream))
				return false;
            if (!obsList.LoadFromBinary(stream))
				return false;
            if (!listId.LoadFromBinary(stream))
				return false;
            if (!prevIdAndAnc.LoadFromBinary(stream))
				return false;
            if (!nextIdAndAnc.LoadFromBinary(stream))
				return false;
			return true;
		}
		
		/// <summary>
		/// Writes in exactly the order LoadFromBinary reads.
		/// </summary>
		public override void SaveToBinary(BinaryReaderWriter stream)
		{
            timestampGPS.SaveToBinary(stream);
            scaleUnit.SaveToBinary(stream);
            numRefPts.SaveToBinary(stream);
            refPos.SaveToBinary(stream);
            numAnchors.SaveToBinary(stream);
            anchorList.SaveToBinary(stream);
            numAPs.SaveToBinary(stream);
            apList.SaveToBinary(stream);
            numObs.SaveToBinary(stream);
            obsList.SaveToBinary(stream);
            listId.SaveToBinary(stream);
            prevIdAndAnc.SaveToBinary(stream);
            nextIdAndAnc.SaveToBinary(stream);
		}
	}
}
