/*
 * Maps a fixed 20-byte native record of eleven integer fields to managed objects and back. It also
 * reads and writes the same fields as a flat string list, a binary stream and a child list. Every
 * conversion walks the fields in the same declared order, dLat through refIdx, and hands each
 * field to its own typed item. Whoever writes and reads any one of these formats must therefore
 * keep that order. FromNative and ToNative put each field at a hard-coded byte offset, and
 * GetNativeSize reports the total those offsets imply.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItem("WiFi Harvest Report", "")]
    public class tWIFI_Anchor : BaseDataItem
    {
        [DataItem("updateRate", "m")]
        public tMIVOMEX_INT16 dLat = new tMIVOMEX_INT16();

        [DataItem("metadata", "m")]
        public tMIVOMEX_INT16 dLon = new tMIVOMEX_INT16();

        [DataItem("velAndHeading", "m")]
        public tMIVOMEX_INT16 dAlt = new tMIVOMEX_INT16();

        [DataItem("numObs", "conf")]
        public tMIVOMEX_UINT16 conf = new tMIVOMEX_UINT16();

        [DataItem("obsListIdx", "age of anchor, unit: 16ths of sec, (note negative age permitted)")]
        public tMIVOMEX_INT32 age = new tMIVOMEX_INT32();

        [DataItem("ref_idx", "scan update rate in 1/2s")]
        public tMIVOMEX_UINT8 updateRate = new tMIVOMEX_UINT8();

        [DataItem("NUM_APS", "storing meta data (inc context/environment)")]
        public tMIVOMEX_UINT16 metaData = new tMIVOMEX_UINT16();

        [DataItem("BSSID1", "vel (4 bits, F=invalid)/hdg(3 bits) + valid flag")]
        public tMIVOMEX_UINT8 velAndHeading = new tMIVOMEX_UINT8();

        [DataItem("BSSID2", "number of obs")]
        public tMIVOMEX_UINT8 numObs = new tMIVOMEX_UINT8();

        [DataItem("BSSID3", "index of first AP in obsList")]
        public tMIVOMEX_UINT8 obsListIdx = new tMIVOMEX_UINT8();

        [DataItem("BSSID4", "index into refLat/Lon/Alt")]
        public tMIVOMEX_UINT8 refIdx = new tMIVOMEX_UINT8();


        /// <summary>
        /// Reads each field from native plus a fixed offset that follows the field widths: dLat 0,
        /// dLon 2, dAlt 4 and conf 6 (two bytes each), then age 8 (four bytes, up to 11), then
        /// updateRate 12. The same fullNativeSize goes to every field unchanged, rather than the
        /// size left after that field's offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offset 0 needs no arithmetic, so the pointer is only rewrapped.
            var parameter = new IntPtr(native.ToPointer());
            dLat.FromNative(parameter, fullNativeSize);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 2));
            dLon.FromNative(parameter1, fullNativeSize);
            var parameter2 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
            dAlt.FromNative(parameter2, fullNativeSize);
            var parameter3 = new IntPtr((void*)((byte*)native.ToPointer() + 6));
            conf.FromNative(parameter3, fullNativeSize);
            var parameter4 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
            age.FromNative(parameter4, fullNativeSize);
            var parameter5 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
            updateRate.FromNative(parameter5, fullNativeSize);
            // Offset 14 rather than 13 leaves byte 13 unread, and ToNative skips the same byte, so
            // the two methods stay symmetric.
            var parameter6 = new IntPtr((void*)((byte*)native.ToPointer() + 14));
            metaData.FromNative(parameter6, fullNativeSize);
            // The last four one-byte fields fill offsets 16 to 19 in a row, and GetNativeSize's 20
            // follows from that.
            var parameter7 = new IntPtr((void*)((byte*)native.ToPointer() + 16));
            velAndHeading.FromNative(parameter7, fullNativeSize);
            var parameter8 = new IntPtr((void*)((byte*)native.ToPointer() + 17));
            numObs.FromNative(parameter8, fullNativeSize);
            var parameter9 = new IntPtr((void*)((byte*)native.ToPointer() + 18));
            obsListIdx.FromNative(parameter9, fullNativeSize);
            var parameter10 = new IntPtr((void*)((byte*)native.ToPointer() + 19));
            refIdx.FromNative(parameter10, fullNativeSize);
        }

        /// <summary>
        /// Writes each field at the same offset FromNative reads it from, so a record written and
        /// then read back gives the same values. Changing an offset here needs the matching change
        /// in FromNative and maybe GetNativeSize. The last write lands at offset 19 through the raw
        /// pointer, so the buffer must hold at least 20 bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var parameter = new IntPtr(native.ToPointer());
            dLat.ToNative(parameter);
            var parameter1 = new IntPtr((void*)((byte*)native.ToPointer() + 2));
            dLon.ToNative(parameter1);
            var parameter2 = new IntPtr((void*)((byte*)native.ToPointer() + 4));
            dAlt.ToNative(parameter2);
            var parameter3 = new IntPtr((void*)((byte*)native.ToPointer() + 6));
            conf.ToNative(parameter3);
            var parameter4 = new IntPtr((void*)((byte*)native.ToPointer() + 8));
            age.ToNative(parameter4);
            var parameter5 = new IntPtr((void*)((byte*)native.ToPointer() + 12));
            updateRate.ToNative(parameter5);
            var parameter6 = new IntPtr((void*)((byte*)native.ToPointer() + 14));
            metaData.ToNative(parameter6);
            var parameter7 = new IntPtr((void*)((byte*)native.ToPointer() + 16));
            velAndHeading.ToNative(parameter7);
            var parameter8 = new IntPtr((void*)((byte*)native.ToPointer() + 17));
            numObs.ToNative(parameter8);
            var parameter9 = new IntPtr((void*)((byte*)native.ToPointer() + 18));
            obsListIdx.ToNative(parameter9);
            var parameter10 = new IntPtr((void*)((byte*)native.ToPointer() + 19));
            refIdx.ToNative(parameter10);
        }

        /// <summary>
        /// 20 is the last field's offset, 19, plus its one byte. This must grow if a field is added
        /// past offset 19.
        /// </summary>
        public override int GetNativeSize()
        {
            return 20;
        }


        /// <summary>
        /// Consumes entries in declared order, and each field moves index on by itself. The first
        /// field that fails stops the load and returns false. Later fields are then left untouched,
        /// and index stays wherever the failing field left it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (!((SimpleDataItem)(dLat)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(dLon)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(dAlt)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(conf)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(age)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(updateRate)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(metaData)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(velAndHeading)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(numObs)).LoadFromStringList(strings, ref index))
                return false;
            if (!((SimpleDataItem)(obsListIdx)).LoadFromStringList(strings, ref index))
                return false;
            return ((SimpleDataItem)(refIdx)).LoadFromStringList(strings, ref index);
        }

        /// <summary>
        /// Appends the fields in the order LoadFromStringList consumes them, so a saved list reads
        /// back from the index where this began appending.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((SimpleDataItem)(dLat)).SaveToStringList(strings);
            ((SimpleDataItem)(dLon)).SaveToStringList(strings);
            ((SimpleDataItem)(dAlt)).SaveToStringList(strings);
            ((SimpleDataItem)(conf)).SaveToStringList(strings);
            ((SimpleDataItem)(age)).SaveToStringList(strings);
            ((SimpleDataItem)(updateRate)).SaveToStringList(strings);
            ((SimpleDataItem)(metaData)).SaveToStringList(strings);
            ((SimpleDataItem)(velAndHeading)).SaveToStringList(strings);
            ((SimpleDataItem)(numObs)).SaveToStringList(strings);
            ((SimpleDataItem)(obsListIdx)).SaveToStringList(strings);
            ((SimpleDataItem)(refIdx)).SaveToStringList(strings);
        }

        /// <summary>
        /// Compares values field by field and stops at the first difference. Null, or anything the
        /// as-cast cannot turn into a tWIFI_Anchor, gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tWIFI_Anchor castObj = obj as tWIFI_Anchor;
            if (castObj == null) return false;
            if (!dLat.Equals(castObj.dLat))
                return false;
            if (!dLon.Equals(castObj.dLon))
                return false;
            if (!dAlt.Equals(castObj.dAlt))
                return false;
            if (!conf.Equals(castObj.conf))
                return false;
            if (!age.Equals(castObj.age))
                return false;
            if (!updateRate.Equals(castObj.updateRate))
                return false;
            if (!metaData.Equals(castObj.metaData))
                return false;
            if (!velAndHeading.Equals(castObj.velAndHeading))
                return false;
            if (!numObs.Equals(castObj.numObs))
                return false;
            if (!obsListIdx.Equals(castObj.obsListIdx))
                return false;
            return refIdx.Equals(castObj.refIdx);
        }

        /// <summary>
        /// Builds a new list on each call, in the same field order as the other methods, so
        /// children can be found by position; for example, index 4 is age.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var childItems = new List<BaseDataItem>();
            childItems.Add((BaseDataItem)(dLat));
            childItems.Add((BaseDataItem)(dLon));
            childItems.Add((BaseDataItem)(dAlt));
            childItems.Add((BaseDataItem)(conf));
            childItems.Add((BaseDataItem)(age));
            childItems.Add((BaseDataItem)(updateRate));
            childItems.Add((BaseDataItem)(metaData));
            childItems.Add((BaseDataItem)(velAndHeading));
            childItems.Add((BaseDataItem)(numObs));
            childItems.Add((BaseDataItem)(obsListIdx));
            childItems.Add((BaseDataItem)(refIdx));
            return childItems;
        }

        /// <summary>
        /// Reads the fields from the stream in declared order and returns false at the first one
        /// that fails, without reading the rest.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!((BaseDataItem)(dLat)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(dLon)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(dAlt)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(conf)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(age)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(updateRate)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(metaData)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(velAndHeading)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(numObs)).LoadFromBinary(stream))
                return false;
            if (!((BaseDataItem)(obsListIdx)).LoadFromBinary(stream))
                return false;
            return ((BaseDataItem)(refIdx)).LoadFromBinary(stream);
        }

        /// <summary>
        /// The binary form has no offsets, so only this write order, matched by LoadFromBinary,
        /// keeps the fields lined up.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((BaseDataItem)(dLat)).SaveToBinary(stream);
            ((BaseDataItem)(dLon)).SaveToBinary(stream);
            ((BaseDataItem)(dAlt)).SaveToBinary(stream);
            ((BaseDataItem)(conf)).SaveToBinary(stream);
            ((BaseDataItem)(age)).SaveToBinary(stream);
            ((BaseDataItem)(updateRate)).SaveToBinary(stream);
            ((BaseDataItem)(metaData)).SaveToBinary(stream);
            ((BaseDataItem)(velAndHeading)).SaveToBinary(stream);
            ((BaseDataItem)(numObs)).SaveToBinary(stream);
            ((BaseDataItem)(obsListIdx)).SaveToBinary(stream);
            ((BaseDataItem)(refIdx)).SaveToBinary(stream);
        }
    }

}
