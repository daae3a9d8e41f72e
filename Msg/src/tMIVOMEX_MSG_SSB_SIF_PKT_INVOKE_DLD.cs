/*
 * Maps an 8-byte native record of a one-byte start flag and a 32-bit wait time onto managed
 * fields, and converts them to and from a string list and a binary stream, handling start before
 * waitTime in every method.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
    [DataItemAttribute("GNSS SGEE Download Initiate", "")]
    public class tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD : BaseDataItem {
        /// <summary>
        /// Nothing in this class restricts start to the two values in its description.
        /// </summary>
        [DataItemAttribute("Start", "Start = 1, Stop = 0")]
        public tMIVOMEX_UINT8 start = new tMIVOMEX_UINT8();
        [DataItemAttribute("Wait Time", "Time to wait before requesting again")
        ]
        public tMIVOMEX_UINT32 waitTime = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD() {
        }

        /// <summary>
        /// waitTime is read from offset 4, so bytes 1-3 after start are skipped and never read.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize) {
            IntPtr startPtr = new IntPtr(native.ToPointer());
            this.start.FromNative(startPtr, fullNativeSize);
            IntPtr waitTimePtr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.waitTime.FromNative(waitTimePtr, fullNativeSize);
        }

        /// <summary>
        /// Uses the offsets of FromNative; bytes 1-3 of the destination are not written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native) {
            IntPtr startPtr = new IntPtr(native.ToPointer());
            this.start.ToNative(startPtr);
            IntPtr waitTimePtr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.waitTime.ToNative(waitTimePtr);
        }

        /// <summary>
        /// The size is 1 byte for start, 3 skipped bytes and 4 bytes for waitTime, giving 8.
        /// </summary>
        public override int GetNativeSize() {
            return 8;
        }

        /// <summary>
        /// Consumes two entries through the shared index, start first. If start fails, waitTime is
        /// not touched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
            if ((this.start.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return (this.waitTime.LoadFromStringList(strings, index) == true);
        }

        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            this.start.SaveToStringList(strings);
            this.waitTime.SaveToStringList(strings);
        }

        /// <summary>
        /// Both fields must match; null or another type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD v = obj as tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD;
            if ((((object)v) == null)) {
                return false;
            }
            if ((this.start.Equals(v.start) == false)) {
                return false;
            }
            return (this.waitTime.Equals(v.waitTime) == true);
        }

        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.start);
            items.Add(this.waitTime);
            return items;
        }

        /// <summary>
        /// Reads start then waitTime, stopping at the first failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((this.start.LoadFromBinary(stream) == false)) {
                return false;
            }
            return (this.waitTime.LoadFromBinary(stream) == true);
        }

        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.start.SaveToBinary(stream);
            this.waitTime.SaveToBinary(stream);
        }
    }
}
