using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Frequency transfer response message.
    /// </summary>
    [DataItem("Frequency Transfer Response", "")]
    public class tMIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP : BaseDataItem
    {
        /// <summary> Scaled frequency offset in Hz. </summary>
        [DataItem("SCALED_FREQ_OFFSET", "Hz")]
        public tMIVOMEX_INT16 freq_offset = new tMIVOMEX_INT16();

        /// <summary> Relative frequency accuracy, +/- this * 1575.42 MHz. </summary>
        [DataItem("REL_FREQ_ACC", "+/- this * 1575.42 MHz")]
        public tMIVOMEX_UINT8 accuracy = new tMIVOMEX_UINT8();

        /// <summary> GPS Time of Week in milliseconds. </summary>
        [DataItem("TIME_TAG", "milliseconds tow")]
        public tMIVOMEX_UINT32 time_tag = new tMIVOMEX_UINT32();

        /// <summary> 
        /// Reference clock information.
        /// See MIVOMEX_MSG_F_TRSP_RCI_&lt;flag&gt;
        /// </summary>
        [DataItem("REF_CLOCK_INFO", "MIVOMEX_MSG_F_TRSP_RCI_<flag>")]
        public tMIVOMEX_UINT8 clock_ref = new tMIVOMEX_UINT8();

        /// <summary> high frequency bits </summary>
        [DataItem("NOMINAL_FREQ", "high frequency bits")]
        public tMIVOMEX_UINT8 nominal_freq_high = new tMIVOMEX_UINT8();

        /// <summary> low frequency bits </summary>
        [DataItem("", "low frequency bits")]
        public tMIVOMEX_UINT32 nominal_freq_low = new tMIVOMEX_UINT32();

        /// <summary>Converts from native structure.</summary>
        /// <param name="native">a pointer to an unmanaged block of data</param>
        /// <param name="fullNativeSize">the size of the native block of data</param>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // The native layout has gaps: freq_offset fills bytes 0..1, accuracy byte 2, and byte
            // 3 is skipped so time_tag starts at 4.
            IntPtr _freq_offset = new IntPtr(native.ToPointer());
            this.freq_offset.FromNative(_freq_offset, fullNativeSize);
            IntPtr _accuracy = new IntPtr(((Byte*)native.ToPointer()) + 2);
            this.accuracy.FromNative(_accuracy, fullNativeSize);
            IntPtr _time_tag = new IntPtr(((Byte*)native.ToPointer()) + 4);
            this.time_tag.FromNative(_time_tag, fullNativeSize);
            IntPtr _clock_ref = new IntPtr(((Byte*)native.ToPointer()) + 8);
            this.clock_ref.FromNative(_clock_ref, fullNativeSize);
            // nominal_freq_high is one byte at 9. Bytes 10 and 11 are skipped so nominal_freq_low
            // begins at 12 and ends at 15, the last of the 16 bytes GetNativeSize reports.
            IntPtr _nominal_freq_high = new IntPtr(((Byte*)native.ToPointer()) + 9);
            this.nominal_freq_high.FromNative(_nominal_freq_high, fullNativeSize);
            IntPtr _nominal_freq_low = new IntPtr(((Byte*)native.ToPointer()) + 12);
            this.nominal_freq_low.FromNative(_nominal_freq_low, fullNativeSize);
        }

        /// <summary>Convert to native structure.</summary>
        /// <param name="native">a pointer to an unmanaged block of data</param>
        public override unsafe void ToNative(IntPtr native)
        {
            // Offsets must stay identical to those in FromNative so that native data survives a
            // round trip.
            IntPtr _freq_offset = new IntPtr(native.ToPointer());
            this.freq_offset.ToNative(_freq_offset);
            IntPtr _accuracy = new IntPtr(((Byte*)native.ToPointer()) + 2);
            this.accuracy.ToNative(_accuracy);
            IntPtr _time_tag = new IntPtr(((Byte*)native.ToPointer()) + 4);
            this.time_tag.ToNative(_time_tag);
            IntPtr _clock_ref = new IntPtr(((Byte*)native.ToPointer()) + 8);
            this.clock_ref.ToNative(_clock_ref);
            IntPtr _nominal_freq_high = new IntPtr(((Byte*)native.ToPointer()) + 9);
            this.nominal_freq_high.ToNative(_nominal_freq_high);
            IntPtr _nominal_freq_low = new IntPtr(((Byte*)native.ToPointer()) + 12);
            this.nominal_freq_low.ToNative(_nominal_freq_low);
        }


        /// <summary> Gets the size of the native. </summary>
        public override int GetNativeSize() { return (16); }

        /// <summary> Loads from string list. </summary>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            // Reads fields in declaration order, each moving index forward. A failure returns
            // false at once and leaves the earlier fields already updated.
            if (this.freq_offset.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.accuracy.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.time_tag.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.clock_ref.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.nominal_freq_high.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.nominal_freq_low.LoadFromStringList(strings, ref index) == false) { return (false); }
            return (true);
        }

        /// <summary> Saves to string list. </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            // The output order defines the order LoadFromStringList expects.
            this.freq_offset.SaveToStringList(strings);
            this.accuracy.SaveToStringList(strings);
            this.time_tag.SaveToStringList(strings);
            this.clock_ref.SaveToStringList(strings);
            this.nominal_freq_high.SaveToStringList(strings);
            this.nominal_freq_low.SaveToStringList(strings);
        }

        /// <summary> Compare objects for equality. </summary>
        /// <returns> true if the objects are equal. </returns>
        public override bool Equals(Object obj)
        {
            // Returns false when obj is null or is not this message type.
            tMIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP other = obj as tMIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP;
            if (object.ReferenceEquals(other, null)) { return (false); }

            if (this.freq_offset.Equals(other.freq_offset) == false) { return (false); }
            if (this.accuracy.Equals(other.accuracy) == false) { return (false); }
            if (this.time_tag.Equals(other.time_tag) == false) { return (false); }
            if (this.clock_ref.Equals(other.clock_ref) == false) { return (false); }
            if (this.nominal_freq_high.Equals(other.nominal_freq_high) == false) { return (false); }
            if (this.nominal_freq_low.Equals(other.nominal_freq_low) == false) { return (false); }
            return (true);
        }

        /// <summary> Gets child items. </summary>
        /// <returns> The child items. </returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            // The list holds references to the live fields, in declaration order.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.freq_offset);
            items.Add(this.accuracy);
            items.Add(this.time_tag);
            items.Add(this.clock_ref);
            items.Add(this.nominal_freq_high);
            items.Add(this.nominal_freq_low);
            return (items);
        }

         /// <summary> Loads from binary. </summary>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            // Same field sequence as SaveToBinary. A failure stops the read partway through the
            // stream.
            if (this.freq_offset.LoadFromBinary(stream) == false) { return (false); }
            if (this.accuracy.LoadFromBinary(stream) == false) { return (false); }
            if (this.time_tag.LoadFromBinary(stream) == false) { return (false); }
            if (this.clock_ref.LoadFromBinary(stream) == false) { return (false); }
            if (this.nominal_freq_high.LoadFromBinary(stream) == false) { return (false); }
            if (this.nominal_freq_low.LoadFromBinary(stream) == false) { return (false); }
            return (true);
        }

        /// <summary> Saves to binary. </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.freq_offset.SaveToBinary(stream);
            this.accuracy.SaveToBinary(stream);
            this.time_tag.SaveToBinary(stream);
            this.clock_ref.SaveToBinary(stream);
            this.nominal_freq_high.SaveToBinary(stream);
            this.nominal_freq_low.SaveToBinary(stream);
        }

    }
}
