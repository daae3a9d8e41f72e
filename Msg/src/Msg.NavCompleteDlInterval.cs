using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    ///  GPS SIRFNAV COMPLETE
    /// </summary>
    [DataItemAttribute("GPS SirfNAV Complete", "")]
    public class tSIRF_MSG_SSB_SIRFNAV_COMPLETE : BaseDataItem
    {
        /// <summary>
        /// Reserved.
        /// </summary>
        [DataItemAttribute("Reserved", "")]
        public tSIRF_UINT8 reserved = new tSIRF_UINT8();

        /// <summary>
        /// Constructor.
        /// </summary>
        public tSIRF_MSG_SSB_SIRFNAV_COMPLETE()
        {
        }

        /// <summary cref="BaseDataItem.FromNative">
        /// </summary>
        unsafe public override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr nativePtr = new IntPtr(native.ToPointer());
            // The only field sits at offset zero, so the pointer is passed on unchanged; a second
            // field would need the pointer advanced by this field's native size.
            reserved.FromNative(nativePtr, fullNativeSize);
        }
  
        /// <summary cref="BaseDataItem.ToNative">
        /// </summary>
        unsafe public override void ToNative(IntPtr native)
        {
            IntPtr nativePtr = new IntPtr(native.ToPointer());
            reserved.ToNative(nativePtr);
        }

        /// <summary>
        /// Gets size of native counterpart.
        /// </summary>
        public override int GetNativeSize()
        {
            // Native size of the single one-byte field; must change if a field is added, or native
            // buffers sized from it will be too small.
            return 1;
        }

        /// <summary cref="BaseDataItem.LoadFromStringList">
        /// </summary>
        unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The field advances the shared index, so a later field would read from where this one
            // stopped; the result is false when the field fails to load.
            return
                ((reserved)).LoadFromStringList(strings, index);
        }

        /// <summary cref="BaseDataItem.SaveToStringList">
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((reserved)).SaveToStringList(strings);
        }

        /// <summary>
        /// Compares object with the given one.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_SIRFNAV_COMPLETE t = obj as tSIRF_MSG_SSB_SIRFNAV_COMPLETE;
            // A null argument or a message of another type never compares equal.
            if (t == null)
                return false;
            return ((reserved).Equals(t.reserved));
        }

        /// <summary cref="BaseDataItem.GetChildItems">
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> result = new List<BaseDataItem>();
            // Child items are listed in declaration order, the same order used by the native, text
            // and binary forms.
            result.Add(reserved);
            return result;
        }

        /// <summary cref="BaseDataItem.LoadFromBinary">
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads consume the stream in field order, which must match the order used when
            // saving.
            return
                ((reserved)).LoadFromBinary(stream);
        }

        /// <summary cref="BaseDataItem.SaveToBinary">
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((reserved)).SaveToBinary(stream);
        }
    }

    /// <summary>
    ///  Data Logging Interval
    /// </summary>
    [DataItemAttribute("Data Logging Interval", "")]
    public class tSIRF_MSG_SSB_DL_INTRVL : BaseDataItem
    {
        /// <summary>
        /// Minimun Interval.
        /// </summary>
        [DataItemAttribute("Minimun Interval", "")]
        public tSIRF_UINT16 dlInterval = new tSIRF_UINT16();

        /// <summary>
        /// Constructor.
        /// </summary>
        public tSIRF_MSG_SSB_DL_INTRVL()
        {
        }

        /// <summary cref="BaseDataItem.FromNative">
        /// </summary>
        unsafe public override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr nativePtr = new IntPtr(native.ToPointer());
            // The only field sits at offset zero, so the pointer is passed on unchanged; a second
            // field would need the pointer advanced by two bytes.
            dlInterval.FromNative(nativePtr, fullNativeSize);
        }
  
        /// <summary cref="BaseDataItem.ToNative">
        /// </summary>
        unsafe public override void ToNative(IntPtr native)
        {
            IntPtr nativePtr = new IntPtr(native.ToPointer());
            dlInterval.ToNative(nativePtr);
        }

        /// <summary>
        /// Gets size of native counterpart.
        /// </summary>
        public override int GetNativeSize()
        {
            // Native size of the single two-byte field; keep in step with the fields, since
            // callers size native buffers from this value.
            return 2;
        }

        /// <summary cref="BaseDataItem.LoadFromStringList">
        /// </summary>
        unsafe public override bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The field advances the shared index, so a later field would read from where this one
            // stopped; the result is false when the field fails to load.
            return
                ((dlInterval)).LoadFromStringList(strings, index);
        }

        /// <summary cref="BaseDataItem.SaveToStringList">
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            ((dlInterval)).SaveToStringList(strings);
        }

        /// <summary>
        /// Compares object with the given one.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            tSIRF_MSG_SSB_DL_INTRVL t = obj as tSIRF_MSG_SSB_DL_INTRVL;
            // A null argument or a message of another type never compares equal.
            if (t == null)
                return false;
            return ((dlInterval).Equals(t.dlInterval));
        }

        /// <summary cref="BaseDataItem.GetChildItems">
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> result = new List<BaseDataItem>();
            // Child items are listed in declaration order, the same order used by the native, text
            // and binary forms.
            result.Add(dlInterval);
            return result;
        }

        /// <summary cref="BaseDataItem.LoadFromBinary">
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads consume the stream in field order, which must match the order used when
            // saving.
            return
                ((dlInterval)).LoadFromBinary(stream);
        }

        /// <summary cref="BaseDataItem.SaveToBinary">
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((dlInterval)).SaveToBinary(stream);
        }
    }
}
