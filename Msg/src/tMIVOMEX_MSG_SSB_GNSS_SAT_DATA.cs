/*
 * Maps a 200-byte native record onto managed fields and converts the same data to and from a
 * string list and a binary stream. The record holds a GPS week, two time-of-week values, a time
 * bias, accuracy, source and message fields, a satellite count, and a fixed array of 15
 * per-satellite entries. Each method walks the nine members in declaration order and delegates
 * encoding to each member's type. The array member forwards to its own methods, so the layout of
 * each satellite entry comes from tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV rather than from this
 * class. Native offsets, GetNativeSize and the order in the string and binary methods must change
 * together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
    [DataItemAttribute("Multi-Constellation Satellite Data", "")]
    public class tMIVOMEX_MSG_SSB_GNSS_SAT_DATA : BaseDataItem {
        [DataItemAttribute("GPS Week", "")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        /// <summary>
        /// tow and tow_sub_ms share a type and differ only in the constructor argument, which this
        /// class does not use again.
        /// </summary>
        [DataItemAttribute("GPS TOW", "")]
        public tMIVOMEX_UINT32_S tow = new tMIVOMEX_UINT32_S(1000.0);
        [DataItemAttribute("GPS TOW Sub Msec", "")]
        public tMIVOMEX_UINT32_S tow_sub_ms = new tMIVOMEX_UINT32_S(
                    1000000000.0);
        [DataItemAttribute("Time Bias", "")]
        public tMIVOMEX_INT16 time_bias = new tMIVOMEX_INT16();
        [DataItemAttribute("Time Accuracy", "")]
        public tMIVOMEX_UINT8 time_accuracy = new tMIVOMEX_UINT8();
        [DataItemAttribute("Time Source", "")]
        public tMIVOMEX_UINT8 time_source = new tMIVOMEX_UINT8();
        [DataItemAttribute("Message Information", "")]
        public tMIVOMEX_UINT8 msg_info = new tMIVOMEX_UINT8();
        [DataItemAttribute("Number of Satellites", "")]
        public tMIVOMEX_UINT8 num_of_sats = new tMIVOMEX_UINT8();
        /// <summary>
        /// The array is created with 15 entries. num_of_sats is a separate field, and none of the
        /// methods here use it to limit how many entries of sat are read, written or compared.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV> sat =
                        new ArrayType<tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV>(
                                    15);

        public tMIVOMEX_MSG_SSB_GNSS_SAT_DATA() {
        }

        /// <summary>
        /// Fills the fields from the unmanaged buffer using fixed byte offsets from native. The
        /// buffer must hold at least GetNativeSize() bytes, and fullNativeSize is passed unchanged
        /// to each child, the array included.
        /// </summary>
        public override unsafe void FromNative(IntPtr native,
                    int fullNativeSize) {
            IntPtr gps_week_Ptr = new IntPtr(native.ToPointer());
            this.gps_week.FromNative(gps_week_Ptr, fullNativeSize);
            // tow starts at offset 4, so bytes 2 and 3 after the 16-bit gps_week are skipped and
            // the 32-bit value lands on a 4-byte boundary.
            IntPtr tow_Ptr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.tow.FromNative(tow_Ptr, fullNativeSize);
            IntPtr tow_sub_ms_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        8));
            this.tow_sub_ms.FromNative(tow_sub_ms_Ptr, fullNativeSize);
            // From here the offsets run contiguously: time_bias (2 bytes) at 12, then the four
            // one-byte fields at 14, 15, 16 and 17.
            IntPtr time_bias_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        12));
            this.time_bias.FromNative(time_bias_Ptr, fullNativeSize);
            IntPtr time_accuracy_Ptr = new IntPtr((((byte*)native.ToPointer()) 
                        + 14));
            this.time_accuracy.FromNative(time_accuracy_Ptr, fullNativeSize);
            IntPtr time_source_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        15));
            this.time_source.FromNative(time_source_Ptr, fullNativeSize);
            IntPtr msg_info_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        16));
            this.msg_info.FromNative(msg_info_Ptr, fullNativeSize);
            IntPtr num_of_sats_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        17));
            this.num_of_sats.FromNative(num_of_sats_Ptr, fullNativeSize);
            // sat starts at 20, not 18: bytes 18 and 19 are skipped, so the array starts on a
            // 4-byte boundary.
            IntPtr sat_Ptr = new IntPtr((((byte*)native.ToPointer()) + 20));
            this.sat.FromNative(sat_Ptr, fullNativeSize);
        }

        /// <summary>
        /// Writes with the same offsets that FromNative reads. The skipped bytes 2-3 and 18-19 of
        /// the destination are left untouched.
        /// </summary>
        public override unsafe void ToNative(IntPtr native) {
            IntPtr gps_week_Ptr = new IntPtr(native.ToPointer());
            this.gps_week.ToNative(gps_week_Ptr);
            IntPtr tow_Ptr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.tow.ToNative(tow_Ptr);
            IntPtr tow_sub_ms_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        8));
            this.tow_sub_ms.ToNative(tow_sub_ms_Ptr);
            IntPtr time_bias_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        12));
            this.time_bias.ToNative(time_bias_Ptr);
            IntPtr time_accuracy_Ptr = new IntPtr((((byte*)native.ToPointer()) 
                        + 14));
            this.time_accuracy.ToNative(time_accuracy_Ptr);
            IntPtr time_source_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        15));
            this.time_source.ToNative(time_source_Ptr);
            IntPtr msg_info_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        16));
            this.msg_info.ToNative(msg_info_Ptr);
            IntPtr num_of_sats_Ptr = new IntPtr((((byte*)native.ToPointer()) + 
                        17));
            this.num_of_sats.ToNative(num_of_sats_Ptr);
            IntPtr sat_Ptr = new IntPtr((((byte*)native.ToPointer()) + 20));
            this.sat.ToNative(sat_Ptr);
        }

        /// <summary>
        /// This is 20 bytes of header plus 180 bytes for the 15 entries of sat. If the element size
        /// or count changes, this total must be updated by hand.
        /// </summary>
        public override int GetNativeSize() {
            return 200;
        }

        /// <summary>
        /// Consumes entries in declaration order through the shared index, ending with whatever sat
        /// takes. The first child that fails makes this return false, with earlier fields already
        /// replaced.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(
                    System.Collections.Generic.IList<string> strings,
                    int* index) {
            if ((this.gps_week.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.tow.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.tow_sub_ms.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.time_bias.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.time_accuracy.LoadFromStringList(strings, index) ==
                                false)) {
                return false;
            }
            if ((this.time_source.LoadFromStringList(strings, index) ==
                                false)) {
                return false;
            }
            if ((this.msg_info.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.num_of_sats.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return (this.sat.LoadFromStringList(strings, index) == true);
        }

        /// <summary>
        /// Appends in the same order LoadFromStringList reads, with sat's own output last, whatever
        /// num_of_sats holds.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            this.gps_week.SaveToStringList(strings);
            this.tow.SaveToStringList(strings);
            this.tow_sub_ms.SaveToStringList(strings);
            this.time_bias.SaveToStringList(strings);
            this.time_accuracy.SaveToStringList(strings);
            this.time_source.SaveToStringList(strings);
            this.msg_info.SaveToStringList(strings);
            this.num_of_sats.SaveToStringList(strings);
            this.sat.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when the other object is of this type and all nine members match, with sat
        /// compared by its own Equals. Null or another type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tMIVOMEX_MSG_SSB_GNSS_SAT_DATA v = obj as tMIVOMEX_MSG_SSB_GNSS_SAT_DATA;
            if ((((object)v) == null)) {
                return false;
            }
            if ((this.gps_week.Equals(v.gps_week) == false)) {
                return false;
            }
            if ((this.tow.Equals(v.tow) == false)) {
                return false;
            }
            if ((this.tow_sub_ms.Equals(v.tow_sub_ms) == false)) {
                return false;
            }
            if ((this.time_bias.Equals(v.time_bias) == false)) {
                return false;
            }
            if ((this.time_accuracy.Equals(v.time_accuracy) == false)) {
                return false;
            }
            if ((this.time_source.Equals(v.time_source) == false)) {
                return false;
            }
            if ((this.msg_info.Equals(v.msg_info) == false)) {
                return false;
            }
            if ((this.num_of_sats.Equals(v.num_of_sats) == false)) {
                return false;
            }
            return (this.sat.Equals(v.sat) == true);
        }

        /// <summary>
        /// Returns a new list of the member objects themselves, with the array as a single child
        /// item rather than its individual entries.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.gps_week);
            items.Add(this.tow);
            items.Add(this.tow_sub_ms);
            items.Add(this.time_bias);
            items.Add(this.time_accuracy);
            items.Add(this.time_source);
            items.Add(this.msg_info);
            items.Add(this.num_of_sats);
            items.Add(this.sat);
            return items;
        }

        /// <summary>
        /// Reads from the stream in declaration order and returns false at the first member that
        /// fails. Unlike FromNative, this method skips no bytes between members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((this.gps_week.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.tow.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.tow_sub_ms.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.time_bias.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.time_accuracy.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.time_source.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.msg_info.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.num_of_sats.LoadFromBinary(stream) == false)) {
                return false;
            }
            return (this.sat.LoadFromBinary(stream) == true);
        }

        /// <summary>
        /// Writes in exactly the order LoadFromBinary reads.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.gps_week.SaveToBinary(stream);
            this.tow.SaveToBinary(stream);
            this.tow_sub_ms.SaveToBinary(stream);
            this.time_bias.SaveToBinary(stream);
            this.time_accuracy.SaveToBinary(stream);
            this.time_source.SaveToBinary(stream);
            this.msg_info.SaveToBinary(stream);
            this.num_of_sats.SaveToBinary(stream);
            this.sat.SaveToBinary(stream);
        }
    }
}
