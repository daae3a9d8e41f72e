/*
 * Mirrors three fixed-layout native message records as managed objects built from one-byte and
 * four-byte value items, one of which nests another. Each class copies its fields to and from a
 * raw buffer at hard-coded byte offsets, reports the buffer size it expects, and converts the same
 * fields to and from a string list or a binary stream. Every conversion, the equality test and the
 * child list visit the fields in one shared order, so reading back works only when the writer used
 * that same order. The extended status record embeds the plain status record at byte 4 and hands
 * those bytes to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    #region tMIVOMEX_MSG_SSB_SIF_STATUS definition

    /// <summary>
    /// Laid out as four single-byte fields at 0 to 3, two four-byte fields at 4 and 8, two more
    /// single bytes at 12 and 13, then a 32-entry byte array from offset 14.
    /// </summary>
    [DataItemAttribute("EE Aiding Status", "")]
    public class tMIVOMEX_MSG_SSB_SIF_STATUS : BaseDataItem
    {
        [DataItemAttribute("SIF State", "")]
        public tMIVOMEX_UINT8 SIFState = new tMIVOMEX_UINT8();

        [DataItemAttribute("CGEE Prediction State", "")]
        public tMIVOMEX_UINT8 cgeePredictionState = new tMIVOMEX_UINT8();

        [DataItemAttribute("SIF Aiding Type", "")]
        public tMIVOMEX_UINT8 sifAidingType = new tMIVOMEX_UINT8();

        [DataItemAttribute("SGEE Download In Progress", "")]
        public tMIVOMEX_UINT8 sgeeDwldInProgress = new tMIVOMEX_UINT8();

        [DataItemAttribute("CGEE Prediction Time Left", "")]
        public tMIVOMEX_UINT32 cgeePredictionTimeLeft = new tMIVOMEX_UINT32();

        [DataItemAttribute("CGEE Prediction Pending Mask", "")]
        public tMIVOMEX_UINT32 cgeePredictionPendingMask = new tMIVOMEX_UINT32();

        [DataItemAttribute("Svid CGEE Predict In Progress", "")]
        public tMIVOMEX_UINT8 svidCGEEPredictInProgress = new tMIVOMEX_UINT8();

        [DataItemAttribute("SGEE Age Validity", "")]
        public tMIVOMEX_UINT8 sgeeAgeValidity = new tMIVOMEX_UINT8();
        /// <summary>
        /// Starting at byte 14, the 32 entries end at byte 46 if each takes one byte, as the
        /// one-byte steps of the other byte fields imply; unlike the fields above, it carries no
        /// DataItemAttribute.
        /// </summary>
        public ArrayType<tMIVOMEX_UINT8> cgeeAgeValidity = new ArrayType<tMIVOMEX_UINT8>(32);

        /// <summary>
        /// Reads each field from its fixed offset in native. fullNativeSize is forwarded unchanged
        /// to every child rather than narrowed to that field's own width. The four-byte fields sit
        /// at 4 and 8, both multiples of four.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer());   SIFState.FromNative(offset1, fullNativeSize);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 1); cgeePredictionState.FromNative(offset2, fullNativeSize);
            IntPtr offset3 = new IntPtr((byte*)native.ToPointer() + 2); sifAidingType.FromNative(offset3, fullNativeSize);
            IntPtr offset4 = new IntPtr((byte*)native.ToPointer() + 3); sgeeDwldInProgress.FromNative(offset4, fullNativeSize);
            IntPtr offset5 = new IntPtr((byte*)native.ToPointer() + 4); cgeePredictionTimeLeft.FromNative(offset5, fullNativeSize);
            IntPtr offset6 = new IntPtr((byte*)native.ToPointer() + 8); cgeePredictionPendingMask.FromNative(offset6, fullNativeSize);
            IntPtr offset7 = new IntPtr((byte*)native.ToPointer() + 12); svidCGEEPredictInProgress.FromNative(offset7, fullNativeSize);
            IntPtr offset8 = new IntPtr((byte*)native.ToPointer() + 13); sgeeAgeValidity.FromNative(offset8, fullNativeSize);
            IntPtr offset9 = new IntPtr((byte*)native.ToPointer() + 14); cgeeAgeValidity.FromNative(offset9, fullNativeSize);
        }

        /// <summary>
        /// Writes each field at the same offset FromNative reads it from; bytes 46 and 47 of a
        /// 48-byte buffer are not written here, so whatever the caller's buffer held there stays.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer()); SIFState.ToNative(offset1);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 1); cgeePredictionState.ToNative(offset2);
            IntPtr offset3 = new IntPtr((byte*)native.ToPointer() + 2); sifAidingType.ToNative(offset3);
            IntPtr offset4 = new IntPtr((byte*)native.ToPointer() + 3); sgeeDwldInProgress.ToNative(offset4);
            IntPtr offset5 = new IntPtr((byte*)native.ToPointer() + 4);  cgeePredictionTimeLeft.ToNative(offset5);
            IntPtr offset6 = new IntPtr((byte*)native.ToPointer() + 8);  cgeePredictionPendingMask.ToNative(offset6);
            IntPtr offset7 = new IntPtr((byte*)native.ToPointer() + 12);  svidCGEEPredictInProgress.ToNative(offset7);
            IntPtr offset8 = new IntPtr((byte*)native.ToPointer() + 13);  sgeeAgeValidity.ToNative(offset8);
            IntPtr offset9 = new IntPtr((byte*)native.ToPointer() + 14);  cgeeAgeValidity.ToNative(offset9);
        }

        /// <summary>
        /// The offsets reach byte 46 (14 + 32); the 48 reported here rounds that up to the next
        /// multiple of four, so a buffer sized from this value has two trailing bytes that no field
        /// reads or writes.
        /// </summary>
        public override Int32 GetNativeSize()
		{
			return (48);
		}

        /// <summary>
        /// Loads fields in the order SaveToStringList appends them, each call working from the
        /// shared index. It returns false at the first field that fails: earlier fields keep what
        /// they loaded and later ones are not visited. The U1 attribute marshals the bool result as
        /// a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!SIFState.LoadFromStringList(strings, index)) return false;
            if (!cgeePredictionState.LoadFromStringList(strings, index)) return false;
            if (!sifAidingType.LoadFromStringList(strings, index)) return false;
            if (!sgeeDwldInProgress.LoadFromStringList(strings, index)) return false;
            if (!cgeePredictionTimeLeft.LoadFromStringList(strings, index)) return false;
            if (!cgeePredictionPendingMask.LoadFromStringList(strings, index)) return false;
            if (!svidCGEEPredictInProgress.LoadFromStringList(strings, index)) return false;
            if (!sgeeAgeValidity.LoadFromStringList(strings, index)) return false;
            if (!cgeeAgeValidity.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends fields in the order LoadFromStringList expects; reordering either method without
        /// the other breaks a save-then-load round trip.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            SIFState.SaveToStringList(strings);
            cgeePredictionState.SaveToStringList(strings);
            sifAidingType.SaveToStringList(strings);
            sgeeDwldInProgress.SaveToStringList(strings);
            cgeePredictionTimeLeft.SaveToStringList(strings);
            cgeePredictionPendingMask.SaveToStringList(strings);
            svidCGEEPredictInProgress.SaveToStringList(strings);
            sgeeAgeValidity.SaveToStringList(strings);
            cgeeAgeValidity.SaveToStringList(strings);
        }

        /// <summary>
        /// A null obj or one of another type fails the as cast and gives false; an instance of a
        /// derived class passes the cast and is compared on these nine fields only.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_STATUS compare = obj as tMIVOMEX_MSG_SSB_SIF_STATUS;
            if (compare == null) return false;
            if (!SIFState.Equals(compare.SIFState)) return false;
            if (!cgeePredictionState.Equals(compare.cgeePredictionState)) return false;
            if (!sifAidingType.Equals(compare.sifAidingType)) return false;
            if (!sgeeDwldInProgress.Equals(compare.sgeeDwldInProgress)) return false;
            if (!cgeePredictionTimeLeft.Equals(compare.cgeePredictionTimeLeft)) return false;
            if (!cgeePredictionPendingMask.Equals(compare.cgeePredictionPendingMask)) return false;
            if (!svidCGEEPredictInProgress.Equals(compare.svidCGEEPredictInProgress)) return false;
            if (!sgeeAgeValidity.Equals(compare.sgeeAgeValidity)) return false;
            if (!cgeeAgeValidity.Equals(compare.cgeeAgeValidity)) return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, but it holds the live field objects rather than copies,
        /// so changes made through the list change this record.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(SIFState);
            list.Add(cgeePredictionState);
            list.Add(sifAidingType);
            list.Add(sgeeDwldInProgress);
            list.Add(cgeePredictionTimeLeft);
            list.Add(cgeePredictionPendingMask);
            list.Add(svidCGEEPredictInProgress);
            list.Add(sgeeAgeValidity);
            list.Add(cgeeAgeValidity);
            return list;
        }

        /// <summary>
        /// Same field order and early exit as LoadFromStringList, reading each field in turn from
        /// the stream's current position.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!SIFState.LoadFromBinary(stream)) return false;
            if (!cgeePredictionState.LoadFromBinary(stream)) return false;
            if (!sifAidingType.LoadFromBinary(stream)) return false;
            if (!sgeeDwldInProgress.LoadFromBinary(stream)) return false;
            if (!cgeePredictionTimeLeft.LoadFromBinary(stream)) return false;
            if (!cgeePredictionPendingMask.LoadFromBinary(stream)) return false;
            if (!svidCGEEPredictInProgress.LoadFromBinary(stream)) return false;
            if (!sgeeAgeValidity.LoadFromBinary(stream)) return false;
            if (!cgeeAgeValidity.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Field order here must match LoadFromBinary, or a record saved and reloaded gets its
        /// values shifted into the wrong fields.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            SIFState.SaveToBinary(stream);
            cgeePredictionState.SaveToBinary(stream);
            sifAidingType.SaveToBinary(stream);
            sgeeDwldInProgress.SaveToBinary(stream);
            cgeePredictionTimeLeft.SaveToBinary(stream);
            cgeePredictionPendingMask.SaveToBinary(stream);
            svidCGEEPredictInProgress.SaveToBinary(stream);
            sgeeAgeValidity.SaveToBinary(stream);
            cgeeAgeValidity.SaveToBinary(stream);
        }
    }
    #endregion

    #region tMIVOMEX_MSG_SSB_SIF_STATUS_EXT definition

    /// <summary>
    /// Extended record: a nav system byte at offset 0, the whole status record at 4, and a
    /// four-byte value at 52.
    /// </summary>
    [DataItemAttribute("EE Aiding Status", "")]
    public class tMIVOMEX_MSG_SSB_SIF_STATUS_EXT : BaseDataItem
    {
        [DataItemAttribute("Nav Sys Type", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Occupies bytes 4 to 51, the 48 bytes its own GetNativeSize reports.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_STATUS ssbMsg = new tMIVOMEX_MSG_SSB_SIF_STATUS();
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        /// <summary>
        /// Bytes 1 to 3 lie between nav_system and ssbMsg and are neither read nor written; offset
        /// 52 comes from 4 + 48, the nested record's start plus its size.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer());   nav_system.FromNative(offset1, fullNativeSize);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 4); ssbMsg.FromNative(offset2, fullNativeSize);
            IntPtr offset3 = new IntPtr((byte*)native.ToPointer() + 52); reserved.FromNative(offset3, fullNativeSize);
        }

        /// <summary>
        /// If the nested record's size changes, offset 52 here, in FromNative and in GetNativeSize
        /// must move with it.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer());  nav_system.ToNative(offset1);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 4);   ssbMsg.ToNative(offset2);
            IntPtr offset3 = new IntPtr((byte*)native.ToPointer() + 52);   reserved.ToNative(offset3);
        }

        /// <summary>
        /// reserved starts at 52 and is four bytes wide, giving 52 + 4 = 56.
        /// </summary>
        public override Int32 GetNativeSize()
		{
			return (56);
		}

        /// <summary>
        /// The nested record loads its own fields from the same index between nav_system and
        /// reserved, so the list is read as one flat sequence with no grouping for the nested part.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index)) return false;
            if (!ssbMsg.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Equality recurses into the nested record's field-by-field Equals, so two extended
        /// records match only when all nine inner fields match as well.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_STATUS_EXT compare = obj as tMIVOMEX_MSG_SSB_SIF_STATUS_EXT;
            if (compare == null) return false;
            if (!nav_system.Equals(compare.nav_system)) return false;
            if (!ssbMsg.Equals(compare.ssbMsg)) return false;
            if (!reserved.Equals(compare.reserved)) return false;
            return true;
        }

        /// <summary>
        /// ssbMsg is returned as a single child, not expanded; its own GetChildItems lists its nine
        /// fields.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(nav_system);
            list.Add(ssbMsg);
            list.Add(reserved);
            return list;
        }

        /// <summary>
        /// As with the string list, the nested record reads its fields from the stream between
        /// nav_system and reserved, and any failure there stops before reserved is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream)) return false;
            if (!ssbMsg.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
    #endregion

    #region tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE definition

    /// <summary>
    /// One mode byte followed by a 30-entry reserved byte array, with no gap between them.
    /// </summary>
    [DataItemAttribute("Tracker Only Mode Setting Request", "")]
    public class tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE : BaseDataItem
    {
        [DataItemAttribute("Mode Requested", "00 = Engine mode")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();
        [DataItemAttribute(@"", "Extra space for future growth")]
        public ArrayType<tMIVOMEX_UINT8> reserved = new ArrayType<tMIVOMEX_UINT8>(30);

        /// <summary>
        /// reserved starts right after mode at byte 1 and runs to byte 30.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer());   mode.FromNative(offset1, fullNativeSize);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 1); reserved.FromNative(offset2, fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr offset1 = new IntPtr(native.ToPointer());  mode.ToNative(offset1);
            IntPtr offset2 = new IntPtr((byte*)native.ToPointer() + 1);   reserved.ToNative(offset2);
        }

        /// <summary>
        /// 31 is exactly 1 + 30, with no trailing bytes, unlike the status record's 48.
        /// </summary>
        public override Int32 GetNativeSize()
		{
			return (31);
		}

        /// <summary>
        /// After the mode, the list must also supply the reserved entries, in the same order
        /// SaveToStringList writes them, or loading fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!mode.LoadFromStringList(strings, index)) return false;
            if (!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            mode.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// A null obj or one of another type gives false; the reserved bytes take part in the
        /// comparison, so two requests with the same mode but different reserved contents are
        /// unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE compare = obj as tMIVOMEX_MSG_SSB_TRACKER_ONLY_MODE;
            if (compare == null) return false;
            if (!mode.Equals(compare.mode)) return false;
            if (!reserved.Equals(compare.reserved)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(mode);
            list.Add(reserved);
            return list;
        }

        /// <summary>
        /// Reads mode, then the reserved array, stopping with false at the first part that fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!mode.LoadFromBinary(stream)) return false;
            if (!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes mode before reserved, the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            mode.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
    #endregion
}
