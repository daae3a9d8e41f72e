/*
 * Wraps the start/wait-time download message inside a 16-byte native record, with a one-byte
 * nav_system before it and a 32-bit reserved value after it. Every conversion handles nav_system,
 * then the embedded message, then reserved. The embedded message does its own per-field work, so
 * its layout and ordering rules carry over here unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg {
    [DataItemAttribute("GNSS SGEE Download Initiate", "")]
    public class tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT : BaseDataItem {
        [DataItemAttribute("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// The message is embedded whole: its 8 native bytes occupy offsets 4 through 11 of this
        /// record, and its two string entries fall between nav_system and reserved.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD ssbMsg = new tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD(
           );
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT() {
        }

        /// <summary>
        /// nav_system is at 0, bytes 1-3 are skipped, the 8-byte embedded message is at 4 and
        /// reserved is at 12. The inner FromNative adds its own offsets to ssbMsgPtr, so its
        /// waitTime comes from absolute offset 4 + 4 = 8.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize) {
            IntPtr nav_systemPtr = new IntPtr(native.ToPointer());
            this.nav_system.FromNative(nav_systemPtr, fullNativeSize);
            IntPtr ssbMsgPtr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.ssbMsg.FromNative(ssbMsgPtr, fullNativeSize);
            IntPtr reservedPtr = new IntPtr((((byte*)native.ToPointer()) + 12));
            this.reserved.FromNative(reservedPtr, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative. Bytes 1-3 and the inner message's skipped bytes,
        /// absolute 5-7, are left as they were.
        /// </summary>
        public override unsafe void ToNative(IntPtr native) {
            IntPtr nav_systemPtr = new IntPtr(native.ToPointer());
            this.nav_system.ToNative(nav_systemPtr);
            IntPtr ssbMsgPtr = new IntPtr((((byte*)native.ToPointer()) + 4));
            this.ssbMsg.ToNative(ssbMsgPtr);
            IntPtr reservedPtr = new IntPtr((((byte*)native.ToPointer()) + 12));
            this.reserved.ToNative(reservedPtr);
        }

        /// <summary>
        /// 4 bytes for nav_system and its gap, 8 for the embedded message and 4 for reserved give
        /// 16.
        /// </summary>
        public override int GetNativeSize() {
            return 16;
        }

        /// <summary>
        /// The flat entry order is nav_system, start, waitTime, reserved, all advancing the same
        /// index. A failure at any point returns false with earlier fields already set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index) {
            if ((this.nav_system.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            if ((this.ssbMsg.LoadFromStringList(strings, index) == false)) {
                return false;
            }
            return (this.reserved.LoadFromStringList(strings, index) == true);
        }

        public override void SaveToStringList(System.Collections.Generic.IList<string> strings) {
            this.nav_system.SaveToStringList(strings);
            this.ssbMsg.SaveToStringList(strings);
            this.reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Equality recurses into the embedded message, so start and waitTime both take part; null
        /// or another type gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT v = obj as tMIVOMEX_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT;
            if ((((object)v) == null)) {
                return false;
            }
            if ((this.nav_system.Equals(v.nav_system) == false)) {
                return false;
            }
            if ((this.ssbMsg.Equals(v.ssbMsg) == false)) {
                return false;
            }
            return (this.reserved.Equals(v.reserved) == true);
        }

        /// <summary>
        /// The embedded message is a single child here; its own two fields are reached through its
        /// GetChildItems.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems() {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.nav_system);
            items.Add(this.ssbMsg);
            items.Add(this.reserved);
            return items;
        }

        /// <summary>
        /// Same order and early return as LoadFromStringList, applied to the binary stream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((this.nav_system.LoadFromBinary(stream) == false)) {
                return false;
            }
            if ((this.ssbMsg.LoadFromBinary(stream) == false)) {
                return false;
            }
            return (this.reserved.LoadFromBinary(stream) == true);
        }

        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.nav_system.SaveToBinary(stream);
            this.ssbMsg.SaveToBinary(stream);
            this.reserved.SaveToBinary(stream);
        }
    }
}
