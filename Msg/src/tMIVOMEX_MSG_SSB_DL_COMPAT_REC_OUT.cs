/*
 * Maps a native record onto managed field objects: latitude, longitude, altitude, a UTC date and
 * time, a satellite count, an HDOP value and a 16-bit CRC. The record has no gaps. It holds three
 * 4-byte values, the 2-byte year, four 1-byte date and time parts, the 2-byte seconds, two 1-byte
 * counts and the CRC, ending at byte 24. The raw-memory, string-list and binary-stream conversions
 * all hand off to the fields in that same order. Adding or moving a field therefore means changing
 * every method together, including the hard-coded offsets. The CRC is stored and compared like any
 * other field; nothing here computes or checks it.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), DataItem("Flash Output Message", "")]
    public class tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT : BaseDataItem
    {
        [DataItem("Latitude", "")]
        public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();

        [DataItem("Longitude", "")]
        public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();

        [DataItem("Altitude", "")]
        public tMIVOMEX_INT32 altitude = new tMIVOMEX_INT32();

        [DataItem("UTC Year", "")]
        public tMIVOMEX_UINT16 utcYr = new tMIVOMEX_UINT16();

        [DataItem("UTC Month", "")]
        public tMIVOMEX_UINT8 utcMth = new tMIVOMEX_UINT8();

        [DataItem("UTC Day", "")]
        public tMIVOMEX_UINT8 utcDay = new tMIVOMEX_UINT8();

        [DataItem("UTC Hour", "")]
        public tMIVOMEX_UINT8 utcHr = new tMIVOMEX_UINT8();

        [DataItem("UTC Min", "")]
        public tMIVOMEX_UINT8 utcMin = new tMIVOMEX_UINT8();

        [DataItem("UTC Sec", "")]
        public tMIVOMEX_UINT16 utcSec = new tMIVOMEX_UINT16();

        [DataItem("SV Count", "")]
        public tMIVOMEX_UINT8 numSVs = new tMIVOMEX_UINT8();

        [DataItem("HDOP", "")]
        public tMIVOMEX_UINT8 HDOP = new tMIVOMEX_UINT8();

        [DataItem("CRC", "")]
        public tMIVOMEX_UINT16 crc16 = new tMIVOMEX_UINT16();

        public tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT() { }
        
        /// <summary>
        /// Offsets are taken from the base pointer. They are 0, 4 and 8 for the three 4-byte
        /// values, 12 for the year, and 14 to 17 for month, day, hour and minute. Seconds is at 18,
        /// the two counts at 20 and 21, and the CRC at 22. fullNativeSize is handed unchanged to
        /// every field.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));

            this.lat.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 4);

            this.lon.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 8);

            this.altitude.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 12);

            this.utcYr.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 14);

            this.utcMth.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 15);

            this.utcDay.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 16);

            this.utcHr.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 17);

            this.utcMin.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 18);

            this.utcSec.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 20);

            this.numSVs.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 21);

            this.HDOP.FromNative(ipPtr, fullNativeSize);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 22);

            this.crc16.FromNative(ipPtr, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads, so a record written and read back keeps
        /// every field. The caller's buffer must reach past offset 22 by the size of the CRC field.
        /// </summary>
        public unsafe override void ToNative(System.IntPtr native)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));

            this.lat.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 4);

            this.lon.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 8);

            this.altitude.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 12);

            this.utcYr.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 14);

            this.utcMth.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 15);

            this.utcDay.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 16);

            this.utcHr.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 17);

            this.utcMin.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 18);

            this.utcSec.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 20);

            this.numSVs.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 21);

            this.HDOP.ToNative(ipPtr);
            ipPtr = new System.IntPtr(((byte*)native.ToPointer()) + 22);

            this.crc16.ToNative(ipPtr);
        }

        /// <summary>
        /// Unlike the constant in tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM, this size is the sum of
        /// the fields' own sizes. With 4-, 2- and 1-byte fields that is 3×4 + 2 + 4×1 + 2 + 2×1 + 2
        /// = 24, which equals offset 22 plus the 2-byte CRC. The result stays right only while the
        /// children's sizes match the hard-coded offsets.
        /// </summary>
        public override int GetNativeSize()
        {
            int nativeSize = 0;

            nativeSize += this.lat.GetNativeSize();
            nativeSize += this.lon.GetNativeSize();
            nativeSize += this.altitude.GetNativeSize();
            nativeSize += this.utcYr.GetNativeSize();
            nativeSize += this.utcMth.GetNativeSize();
            nativeSize += this.utcDay.GetNativeSize();
            nativeSize += this.utcHr.GetNativeSize();
            nativeSize += this.utcMin.GetNativeSize();
            nativeSize += this.utcSec.GetNativeSize();
            nativeSize += this.numSVs.GetNativeSize();
            nativeSize += this.HDOP.GetNativeSize();
            nativeSize += this.crc16.GetNativeSize();

            return nativeSize;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.lat.LoadFromStringList(strings, index))
                return false;
            if (!this.lon.LoadFromStringList(strings, index))
                return false;
            if (!this.altitude.LoadFromStringList(strings, index))
                return false;
            if (!this.utcYr.LoadFromStringList(strings, index))
                return false;
            if (!this.utcMth.LoadFromStringList(strings, index))
                return false;
            if (!this.utcDay.LoadFromStringList(strings, index))
                return false;
            if (!this.utcHr.LoadFromStringList(strings, index))
                return false;
            if (!this.utcMin.LoadFromStringList(strings, index))
                return false;
            if (!this.utcSec.LoadFromStringList(strings, index))
                return false;
            if (!this.numSVs.LoadFromStringList(strings, index))
                return false;
            if (!this.HDOP.LoadFromStringList(strings, index))
                return false;
            return this.crc16.LoadFromStringList(strings, index);
        }

        /// <summary>
        /// Appends the fields in the order LoadFromStringList reads them, so a saved list can be
        /// loaded back from the same starting index.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.lat.SaveToStringList(strings);
            this.lon.SaveToStringList(strings);
            this.altitude.SaveToStringList(strings);
            this.utcYr.SaveToStringList(strings);
            this.utcMth.SaveToStringList(strings);
            this.utcDay.SaveToStringList(strings);
            this.utcHr.SaveToStringList(strings);
            this.utcMin.SaveToStringList(strings);
            this.utcSec.SaveToStringList(strings);
            this.numSVs.SaveToStringList(strings);
            this.HDOP.SaveToStringList(strings);
            this.crc16.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT msg = obj as tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT;
            if (msg == null) return false;
            if (!this.lat.Equals(msg.lat)) return false;
            if (!this.lon.Equals(msg.lon)) return false;
            if (!this.altitude.Equals(msg.altitude)) return false;

            if (!this.utcYr.Equals(msg.utcYr)) return false;
            if (!this.utcMth.Equals(msg.utcMth)) return false;
            if (!this.utcDay.Equals(msg.utcDay)) return false;
            if (!this.utcHr.Equals(msg.utcHr)) return false;
            if (!this.utcMin.Equals(msg.utcMin)) return false;
            if (!this.utcSec.Equals(msg.utcSec)) return false;

            if (!this.numSVs.Equals(msg.numSVs)) return false;
            if (!this.HDOP.Equals(msg.HDOP)) return false;
            return this.crc16.Equals(msg.crc16);
        }

        /// <summary>
        /// The list is new on each call but holds this record's own field objects, in layout order,
        /// so edits through it change the record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.lat);
            items.Add(this.lon);
            items.Add(this.altitude);

            items.Add(this.utcYr);
            items.Add(this.utcMth);
            items.Add(this.utcDay);
            items.Add(this.utcHr);
            items.Add(this.utcMin);
            items.Add(this.utcSec);

            items.Add(this.numSVs);
            items.Add(this.HDOP);
            items.Add(this.crc16);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.lat.LoadFromBinary(stream)) return false;
            if (!this.lon.LoadFromBinary(stream)) return false;
            if (!this.altitude.LoadFromBinary(stream)) return false;

            if (!this.utcYr.LoadFromBinary(stream)) return false;
            if (!this.utcMth.LoadFromBinary(stream)) return false;
            if (!this.utcDay.LoadFromBinary(stream)) return false;
            if (!this.utcHr.LoadFromBinary(stream)) return false;
            if (!this.utcMin.LoadFromBinary(stream)) return false;
            if (!this.utcSec.LoadFromBinary(stream)) return false;

            if (!this.numSVs.LoadFromBinary(stream)) return false;
            if (!this.HDOP.LoadFromBinary(stream)) return false;
            return this.crc16.LoadFromBinary(stream);
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.lat.SaveToBinary(stream);
            this.lon.SaveToBinary(stream);
            this.altitude.SaveToBinary(stream);

            this.utcYr.SaveToBinary(stream);
            this.utcMth.SaveToBinary(stream);
            this.utcDay.SaveToBinary(stream);
            this.utcHr.SaveToBinary(stream);
            this.utcMin.SaveToBinary(stream);
            this.utcSec.SaveToBinary(stream);

            this.numSVs.SaveToBinary(stream);
            this.HDOP.SaveToBinary(stream);
            this.crc16.SaveToBinary(stream);
        }
    }
}
