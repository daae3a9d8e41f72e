/*
 * Holds one fixed-layout record of ten numeric fields and converts it between a 24-byte native
 * memory block, a list of strings, a binary stream and a list of child items. Every conversion
 * hands each field to that field's own routine, always in the same order: utcYr, utcMth, utcDay,
 * utcHr, utcMin, utcSec, lat, lon, altitude, crc32. The native methods place fields at fixed byte
 * offsets. The string and binary methods rely on field order alone, so a writer and a reader of
 * the same form must keep that order in step. Loading stops at the first field that reports
 * failure.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.InteropServices;

#pragma warning disable 1591

// ReSharper disable once CheckNamespace
namespace Msg
{
    /// <summary>
    /// None of the methods in this class read the strings in the DataItem attributes, so every
    /// conversion depends only on field names, order and offsets.
    /// </summary>
    [DataItem("Flash Data Log Record", "")]
    public class tSIRF_MSG_SSB_DL_REC2 : BaseDataItem
    {
        [DataItem("Speed", "")]
        public tSIRF_UINT16 utcYr = new tSIRF_UINT16 {  };
        [DataItem("SV Count", "")]
        public tSIRF_UINT8 utcMth = new tSIRF_UINT8 {  };
        /// <summary>
        /// utcDay is the only field built with a constructor argument, 5.0, and it has its own
        /// type. It still gets one byte, offset 3, between utcMth at 2 and utcHr at 4.
        /// </summary>
        [DataItem("HDOP", "")]
        public tSIRF_UINT8_S utcDay = new tSIRF_UINT8_S(5.0);
        [DataItem("EHPE", "")]
        public tSIRF_UINT8 utcHr = new tSIRF_UINT8 {  };
        [DataItem("TOW", "")]
        public tSIRF_UINT8 utcMin = new tSIRF_UINT8 {  };
        [DataItem("CRC", "")]
        public tSIRF_UINT16 utcSec = new tSIRF_UINT16 {  };
        /// <summary>
        /// The four unattributed fields follow in 4-byte steps from offset 8: lat at 8, lon at 12,
        /// altitude at 16 and crc32 at 20.
        /// </summary>
        public tSIRF_UINT32 lat = new tSIRF_UINT32 {  };
        public tSIRF_UINT32 lon = new tSIRF_UINT32 {  };
        public tSIRF_UINT32 altitude = new tSIRF_UINT32 {  };
        public tSIRF_UINT32 crc32 = new tSIRF_UINT32 {  };

        /// <summary>
        /// Reads each field at native plus a fixed offset (0, 2, 3, 4, 5, 6, 8, 12, 16, 20), so the
        /// block must hold at least 24 bytes. fullNativeSize is passed to every field unchanged,
        /// not reduced by the field's offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var i = new IntPtr((void*) native);
            utcYr.FromNative(i, fullNativeSize);
                var i10 = new IntPtr((void*) ((byte*) native + 2));
            utcMth.FromNative(i10, fullNativeSize);
                var i9 = new IntPtr((void*) ((byte*) native + 3));
            utcDay.FromNative(i9, fullNativeSize);
                var i8 = new IntPtr((void*) ((byte*) native + 4));
            utcHr.FromNative(i8, fullNativeSize);
                var i7 = new IntPtr((void*) ((byte*) native + 5));
            utcMin.FromNative(i7, fullNativeSize);
                var i6 = new IntPtr((void*) ((byte*) native + 6));
            utcSec.FromNative(i6, fullNativeSize);
                var i5 = new IntPtr((void*) ((byte*) native + 8));
            lat.FromNative(i5, fullNativeSize);
                var i4 = new IntPtr((void*) ((byte*) native + 12));
            lon.FromNative(i4, fullNativeSize);
                var i3 = new IntPtr((void*) ((byte*) native + 16));
            altitude.FromNative(i3, fullNativeSize);
                var i2 = new IntPtr((void*) ((byte*) native + 20));
            crc32.FromNative(i2, fullNativeSize);
        }

        /// <summary>
        /// Writes to the same offsets FromNative reads. Adding or resizing a field means changing
        /// both offset tables and GetNativeSize together, otherwise a round trip shifts every later
        /// field.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var i = new IntPtr((void*) native);
            utcYr.ToNative(i);
                var i10 = new IntPtr((void*) ((byte*)native + 2));
            utcMth.ToNative(i10);
                var i9 = new IntPtr((void*) ((byte*)native + 3));
            utcDay.ToNative(i9);
                var i8 = new IntPtr((void*) ((byte*)native + 4));
            utcHr.ToNative(i8);
                var i7 = new IntPtr((void*) ((byte*)native + 5));
            utcMin.ToNative(i7);
                var i6 = new IntPtr((void*) ((byte*)native + 6));
            utcSec.ToNative(i6);
                var i5 = new IntPtr((void*) ((byte*)native + 8));
            lat.ToNative(i5);
                var i4 = new IntPtr((void*) ((byte*)native + 12));
            lon.ToNative(i4);
                var i3 = new IntPtr((void*) ((byte*)native + 16));
            altitude.ToNative(i3);
                var i2 = new IntPtr((void*) ((byte*)native + 20));
            crc32.ToNative(i2);
        }

        /// <summary>
        /// 24 leaves four bytes after crc32's offset of 20. Buffers handed to ToNative and
        /// FromNative must be at least this size.
        /// </summary>
        public override int GetNativeSize()
        {
            return 24;
        }

        /// <summary>
        /// Every field receives the same index pointer, so each one starts where the previous one
        /// left it. On the first failure this returns false at once, and fields already loaded are
        /// not rolled back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int *index)
        {
            if (!utcYr.LoadFromStringList(strings, index)) return false;
            if (!utcMth.LoadFromStringList(strings, index)) return false;
            if (!utcDay.LoadFromStringList(strings, index)) return false;
            if (!utcHr.LoadFromStringList(strings, index)) return false;
            if (!utcMin.LoadFromStringList(strings, index)) return false;
            if (!utcSec.LoadFromStringList(strings, index)) return false;
            if (!lat.LoadFromStringList(strings, index)) return false;
            if (!lon.LoadFromStringList(strings, index)) return false;
            if (!altitude.LoadFromStringList(strings, index)) return false;
            if (!crc32.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends in the order LoadFromStringList reads, so a saved list can be loaded back from
        /// the index where saving began.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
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
            crc32.SaveToStringList(strings);
        }

        /// <summary>
        /// The as-cast yields null for null or an unrelated type, which returns false. Otherwise
        /// fields are compared in order, stopping at the first difference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var rhs = obj as tSIRF_MSG_SSB_DL_REC2;
            if (ReferenceEquals(null, rhs)) return false;
            if (!utcYr.Equals(rhs.utcYr)) return false;
            if (!utcMth.Equals(rhs.utcMth)) return false;
            if (!utcDay.Equals(rhs.utcDay)) return false;
            if (!utcHr.Equals(rhs.utcHr)) return false;
            if (!utcMin.Equals(rhs.utcMin)) return false;
            if (!utcSec.Equals(rhs.utcSec)) return false;
            if (!lat.Equals(rhs.lat)) return false;
            if (!lon.Equals(rhs.lon)) return false;
            if (!altitude.Equals(rhs.altitude)) return false;
            if (!crc32.Equals(rhs.crc32)) return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, with fields in declaration order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            var _retval = new List<BaseDataItem>();
            _retval.Add(utcYr);
            _retval.Add(utcMth);
            _retval.Add(utcDay);
            _retval.Add(utcHr);
            _retval.Add(utcMin);
            _retval.Add(utcSec);
            _retval.Add(lat);
            _retval.Add(lon);
            _retval.Add(altitude);
            _retval.Add(crc32);
            return _retval;
        }

        /// <summary>
        /// Stops at the first field that fails. Later fields are left untouched and earlier ones
        /// keep what they read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!utcYr.LoadFromBinary(stream)) return false;
            if (!utcMth.LoadFromBinary(stream)) return false;
            if (!utcDay.LoadFromBinary(stream)) return false;
            if (!utcHr.LoadFromBinary(stream)) return false;
            if (!utcMin.LoadFromBinary(stream)) return false;
            if (!utcSec.LoadFromBinary(stream)) return false;
            if (!lat.LoadFromBinary(stream)) return false;
            if (!lon.LoadFromBinary(stream)) return false;
            if (!altitude.LoadFromBinary(stream)) return false;
            if (!crc32.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes in the exact order LoadFromBinary reads; the stream carries no offsets or field
        /// tags.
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
            crc32.SaveToBinary(stream);
        }
    }
}
