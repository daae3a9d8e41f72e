/*
 * Holds one fixed-layout record of eleven numeric fields and converts it between a 28-byte native
 * block, a list of strings, a binary stream and a list of child items. Up to offset 16 its native
 * layout matches tSIRF_MSG_SSB_DL_REC2. A speed field then takes offset 20, which pushes crc32 to
 * offset 24. Every method walks the fields in one fixed order and delegates to each field's own
 * routine. Native conversion uses explicit offsets, while the string and binary forms depend on
 * that order alone, so inserting or moving a field changes all of them. Loading stops at the first
 * field that reports failure.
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
    /// The attribute carries empty strings, no field has an attribute, and no method here reads
    /// them.
    /// </summary>
    [DataItem("", "")]
    public class tSIRF_MSG_SSB_DL_REC3 : BaseDataItem
    {
        public tSIRF_UINT16 utcYr = new tSIRF_UINT16 {  };
        public tSIRF_UINT8 utcMth = new tSIRF_UINT8 {  };
        public tSIRF_UINT8 utcDay = new tSIRF_UINT8 {  };
        public tSIRF_UINT8 utcHr = new tSIRF_UINT8 {  };
        public tSIRF_UINT8 utcMin = new tSIRF_UINT8 {  };
        public tSIRF_UINT16 utcSec = new tSIRF_UINT16 {  };
        public tSIRF_UINT32 lat = new tSIRF_UINT32 {  };
        public tSIRF_UINT32 lon = new tSIRF_UINT32 {  };
        public tSIRF_UINT32 altitude = new tSIRF_UINT32 {  };
        /// <summary>
        /// speed sits at offset 20 and crc32 at 24, so four bytes are set aside starting at speed's
        /// offset before crc32 begins.
        /// </summary>
        public tSIRF_UINT16 speed = new tSIRF_UINT16 {  };
        public tSIRF_UINT32 crc32 = new tSIRF_UINT32 {  };

        /// <summary>
        /// Reads each field from its fixed byte offset in the native block. The byte* casts are
        /// only used for pointer arithmetic on the address, and the offsets come from the explicit
        /// sums here rather than from the field types.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Offsets used, in field order: 0, 2, 3, 4, 5, 6, 8, 12, 16, 20 and 24, so the
            // caller's block must hold at least 28 bytes. fullNativeSize goes to every field
            // unchanged.
            var i = new IntPtr((void*) native);
            utcYr.FromNative(i, fullNativeSize);
                var i11 = new IntPtr((void*) ((byte*) native + 2));
            utcMth.FromNative(i11, fullNativeSize);
                var i10 = new IntPtr((void*) ((byte*) native + 3));
            utcDay.FromNative(i10, fullNativeSize);
                var i9 = new IntPtr((void*) ((byte*) native + 4));
            utcHr.FromNative(i9, fullNativeSize);
                var i8 = new IntPtr((void*) ((byte*) native + 5));
            utcMin.FromNative(i8, fullNativeSize);
                var i7 = new IntPtr((void*) ((byte*) native + 6));
            utcSec.FromNative(i7, fullNativeSize);
                var i6 = new IntPtr((void*) ((byte*) native + 8));
            lat.FromNative(i6, fullNativeSize);
                var i5 = new IntPtr((void*) ((byte*) native + 12));
            lon.FromNative(i5, fullNativeSize);
                var i4 = new IntPtr((void*) ((byte*) native + 16));
            altitude.FromNative(i4, fullNativeSize);
                var i3 = new IntPtr((void*) ((byte*) native + 20));
            speed.FromNative(i3, fullNativeSize);
                // crc32 is read last, at 24. Its offset has to move if anything before it changes
                // size.
                var i2 = new IntPtr((void*) ((byte*) native + 24));
            crc32.FromNative(i2, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so a block written here reads back field for field.
        /// Changing one table without the other shifts every later field.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var i = new IntPtr((void*) native);
            utcYr.ToNative(i);
                var i11 = new IntPtr((void*) ((byte*)native + 2));
            utcMth.ToNative(i11);
                var i10 = new IntPtr((void*) ((byte*)native + 3));
            utcDay.ToNative(i10);
                var i9 = new IntPtr((void*) ((byte*)native + 4));
            utcHr.ToNative(i9);
                var i8 = new IntPtr((void*) ((byte*)native + 5));
            utcMin.ToNative(i8);
                var i7 = new IntPtr((void*) ((byte*)native + 6));
            utcSec.ToNative(i7);
                var i6 = new IntPtr((void*) ((byte*)native + 8));
            lat.ToNative(i6);
                var i5 = new IntPtr((void*) ((byte*)native + 12));
            lon.ToNative(i5);
                var i4 = new IntPtr((void*) ((byte*)native + 16));
            altitude.ToNative(i4);
                var i3 = new IntPtr((void*) ((byte*)native + 20));
            speed.ToNative(i3);
                var i2 = new IntPtr((void*) ((byte*)native + 24));
            crc32.ToNative(i2);
        }

        /// <summary>
        /// 28 is crc32's offset of 24 plus four bytes. It must change whenever an offset in
        /// FromNative or ToNative does.
        /// </summary>
        public override int GetNativeSize()
        {
            return 28;
        }

        /// <summary>
        /// All fields share one index pointer, so each call starts where the previous field
        /// stopped. The first failure returns false immediately, and fields loaded before it are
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
            if (!speed.LoadFromStringList(strings, index)) return false;
            if (!crc32.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends in the order LoadFromStringList expects, with speed written between altitude and
        /// crc32.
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
            speed.SaveToStringList(strings);
            crc32.SaveToStringList(strings);
        }

        /// <summary>
        /// A null argument or an unrelated type fails the as-cast and returns false. Otherwise
        /// fields are compared one by one, returning false at the first difference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var rhs = obj as tSIRF_MSG_SSB_DL_REC3;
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
            if (!speed.Equals(rhs.speed)) return false;
            if (!crc32.Equals(rhs.crc32)) return false;
            return true;
        }

        /// <summary>
        /// Returns a new list on each call, with speed placed between altitude and crc32 as in
        /// every other method.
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
            _retval.Add(speed);
            _retval.Add(crc32);
            return _retval;
        }

        /// <summary>
        /// Reads fields in declaration order and stops at the first failure. Later fields stay
        /// unchanged and earlier ones keep their new values.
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
            if (!speed.LoadFromBinary(stream)) return false;
            if (!crc32.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads. Because the stream holds no offsets or tags,
        /// that order is the only layout the two methods share.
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
            crc32.SaveToBinary(stream);
        }
    }
}
