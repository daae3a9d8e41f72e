/*
 * Maps a fixed 10-byte native record onto managed fields and converts the same fields to and from
 * a flat string list and a binary stream. The record holds five one-byte request values followed
 * by two 16-bit reserved values. Every conversion walks the seven fields in declaration order and
 * hands the encoding of each value to that field's own type. Adding, removing or reordering a
 * field therefore means changing the native offsets, GetNativeSize and every method below
 * together. The string and binary loaders stop at the first field that fails and report false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
    [DataItemAttribute(" External Gnss location req", "")]
    public class tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ : BaseDataItem {
        /// <summary>
        /// req_info, time_btw_fixes, hori_error_max, vert_error_max and resp_time_max sit at native
        /// bytes 0, 1, 2, 3 and 4. Nothing in this class checks their ranges.
        /// </summary>
        [DataItemAttribute("Request Info", "Request Info")]
        public tMIVOMEX_UINT8 req_info = new tMIVOMEX_UINT8();
        [DataItemAttribute("TBF", "Required Time Between fixes")]
        public tMIVOMEX_UINT8 time_btw_fixes = new tMIVOMEX_UINT8();
        [DataItemAttribute("Max Hor Err", "Maximum requested horizontal error"
        )]
        public tMIVOMEX_UINT8 hori_error_max = new tMIVOMEX_UINT8();
        [DataItemAttribute("Max Ver Error", "Maximum requested vertical error")
        ]
        public tMIVOMEX_UINT8 vert_error_max = new tMIVOMEX_UINT8();
        [DataItemAttribute("Max Resp Time", "Maximum first gnss location response time"
        )]
        public tMIVOMEX_UINT8 resp_time_max = new tMIVOMEX_UINT8();
        /// <summary>
        /// The two reserved 16-bit values live at native offsets 6 and 8. They are still read,
        /// written, compared and serialized like every other field.
        /// </summary>
        [DataItemAttribute("", "Reserved 1 ")]
        public tMIVOMEX_UINT16 reserved1 = new tMIVOMEX_UINT16();
        [DataItemAttribute("", "Reserved 2 ")]
        public tMIVOMEX_UINT16 reserved2 = new tMIVOMEX_UINT16();

        public tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ() {
        }

        /// <summary>
        /// Reads the record field by field from the unmanaged buffer, building each field's address
        /// as a byte offset from native. The caller must supply at least GetNativeSize() readable
        /// bytes, and fullNativeSize is passed unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize) {
            IntPtr req_infoPtr = new IntPtr(native.ToPointer());
            this.req_info.FromNative(req_infoPtr, fullNativeSize);
            IntPtr time_btw_fixesPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 1));
            this.time_btw_fixes.FromNative(time_btw_fixesPtr, fullNativeSize);
            IntPtr hori_error_maxPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 2));
            this.hori_error_max.FromNative(hori_error_maxPtr, fullNativeSize);
            IntPtr vert_error_maxPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 3));
            this.vert_error_max.FromNative(vert_error_maxPtr, fullNativeSize);
            IntPtr resp_time_maxPtr = new IntPtr((((byte*)native.ToPointer()) + 
                        4));
            this.resp_time_max.FromNative(resp_time_maxPtr, fullNativeSize);
            // The offset is 6, not 5: byte 5 is skipped so the 16-bit reserved1 starts on an even
            // address, and this method never reads that byte.
            IntPtr reserved1Ptr = new IntPtr((((byte*)native.ToPointer()) + 6));
            this.reserved1.FromNative(reserved1Ptr, fullNativeSize);
            IntPtr reserved2Ptr = new IntPtr((((byte*)native.ToPointer()) + 8));
            this.reserved2.FromNative(reserved2Ptr, fullNativeSize);
        }

        /// <summary>
        /// Mirrors FromNative with the same offsets. It writes only bytes 0-4 and 6-9, so byte 5 of
        /// the destination keeps whatever it held before the call.
        /// </summary>
        public override unsafe void ToNative(IntPtr native) {
            IntPtr req_infoPtr = new IntPtr(native.ToPointer());
            this.req_info.ToNative(req_infoPtr);
            IntPtr time_btw_fixesPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 1));
            this.time_btw_fixes.ToNative(time_btw_fixesPtr);
            IntPtr hori_error_maxPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 2));
            this.hori_error_max.ToNative(hori_error_maxPtr);
            IntPtr vert_error_maxPtr = new IntPtr((((byte*)native.ToPointer()) 
                        + 3));
            this.vert_error_max.ToNative(vert_error_maxPtr);
            IntPtr resp_time_maxPtr = new IntPtr((((byte*)native.ToPointer()) + 
                        4));
            this.resp_time_max.ToNative(resp_time_maxPtr);
            IntPtr reserved1Ptr = new IntPtr((((byte*)native.ToPointer()) + 6));
            this.reserved1.ToNative(reserved1Ptr);
            IntPtr reserved2Ptr = new IntPtr((((byte*)native.ToPointer()) + 8));
            this.reserved2.ToNative(reserved2Ptr);
        }

        /// <summary>
        /// Five one-byte fields, one skipped byte and two 2-byte fields give 5 + 1 + 2 + 2 = 10,
        /// which equals the last offset used (8) plus the size of reserved2.
        /// </summary>
        public override int GetNativeSize() {
            return 10;
        }

        /// <summary>
        /// Consumes entries from strings in declaration order; index points at a shared read
        /// position that each child advances, so a containing message can call this partway through
        /// a longer list. On the first child that returns false it returns false at once, leaving
        /// earlier fields already overwritten and later ones unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
            if ((this.req_info.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.time_btw_fixes.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.hori_error_max.LoadFromStringList(strings, index) ==
                                false)) {
                return false;
            }
            if ((this.vert_error_max.LoadFromStringList(strings, index) ==
                                false)) {
                return false;
            }
            if ((this.resp_time_max.LoadFromStringList(strings, index) ==
                                false)) {
                return false;
            }
            if ((this.reserved1.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return (this.reserved2.LoadFromStringList(strings, index) == true);
        }

        /// <summary>
        /// Appends the fields in the same order LoadFromStringList consumes them; the two orders
        /// must stay aligned.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            this.req_info.SaveToStringList(strings);
            this.time_btw_fixes.SaveToStringList(strings);
            this.hori_error_max.SaveToStringList(strings);
            this.vert_error_max.SaveToStringList(strings);
            this.resp_time_max.SaveToStringList(strings);
            this.reserved1.SaveToStringList(strings);
            this.reserved2.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares all seven fields, the reserved ones included. A null argument or an object of
        /// another type yields false, and the comparison stops at the first field that differs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ v = obj as tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ;
            if ((((object)v) == null)) {
                return false;
            }
            if ((this.req_info.Equals(v.req_info) == false)) {
                return false;
            }
            if ((this.time_btw_fixes.Equals(v.time_btw_fixes) == false)) {
                return false;
            }
            if ((this.hori_error_max.Equals(v.hori_error_max) == false)) {
                return false;
            }
            if ((this.vert_error_max.Equals(v.vert_error_max) == false)) {
                return false;
            }
            if ((this.resp_time_max.Equals(v.resp_time_max) == false)) {
                return false;
            }
            if ((this.reserved1.Equals(v.reserved1) == false)) {
                return false;
            }
            return (this.reserved2.Equals(v.reserved2) == true);
        }

        /// <summary>
        /// Returns a new list holding the field objects themselves in declaration order, so changes
        /// made through the list's items change this message.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.req_info);
            items.Add(this.time_btw_fixes);
            items.Add(this.hori_error_max);
            items.Add(this.vert_error_max);
            items.Add(this.resp_time_max);
            items.Add(this.reserved1);
            items.Add(this.reserved2);
            return items;
        }

        /// <summary>
        /// Reads the fields from the stream in declaration order, with each child consuming its own
        /// encoding. Returns false as soon as one child fails, with the same partial update as
        /// LoadFromStringList.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((this.req_info.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.time_btw_fixes.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.hori_error_max.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.vert_error_max.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.resp_time_max.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.reserved1.LoadFromBinary(stream) == false)) {
                return false;
            }
            return (this.reserved2.LoadFromBinary(stream) == true);
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads; keep both in step when fields change.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.req_info.SaveToBinary(stream);
            this.time_btw_fixes.SaveToBinary(stream);
            this.hori_error_max.SaveToBinary(stream);
            this.vert_error_max.SaveToBinary(stream);
            this.resp_time_max.SaveToBinary(stream);
            this.reserved1.SaveToBinary(stream);
            this.reserved2.SaveToBinary(stream);
        }
    }
}
