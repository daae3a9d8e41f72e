/*
 * Holds a seven-byte message made of four one-byte fields and a three-byte reserved array, and
 * moves it between a raw native buffer, a string list and a binary stream, and compares two
 * instances. Every conversion visits the fields in one order (mode, msg_id, rate, sub_id,
 * reserved), and that order fixes the layout at byte offsets 0, 1, 2, 3 and 4 to 6. Each load
 * method stops at the first field that fails and returns false, so the fields before it have
 * already been loaded.
 */
namespace Msg {
    
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    [DataItem("Set Message Rate", "")]
    public class tSIRF_MSG_SSB_SET_MSG_RATE : BaseDataItem {
        
        [DataItem("Mode", "mode: 0= set rate, 1 = query")]
        public tSIRF_UINT8 mode = new tSIRF_UINT8();
        
        [DataItem("MID to be set", "msg id to control")]
        public tSIRF_UINT8 msg_id = new tSIRF_UINT8();
        
        [DataItem("Update Rate", "rate of xmission (0: disable)")]
        public tSIRF_UINT8 rate = new tSIRF_UINT8();
        
        [DataItem("Message SID", "sub id to control")]
        public tSIRF_UINT8 sub_id = new tSIRF_UINT8();
        
        /// <summary>
        /// The array length of 3 is the part of GetNativeSize that comes from this field.
        /// </summary>
        [DataItem("Reserved1", "reserved")]
        public ArrayType<tSIRF_UINT8> reserved = new ArrayType<tSIRF_UINT8>(3);
        
        public tSIRF_MSG_SSB_SET_MSG_RATE() {
        }
        
        /// <summary>
        /// Each field reads from native plus its fixed byte offset. fullNativeSize is passed to
        /// every field unchanged rather than reduced by the offset. The buffer must hold at least
        /// seven readable bytes.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize) {
    IntPtr __pointer0 = new IntPtr(native.ToPointer());mode.FromNative(__pointer0, fullNativeSize);
IntPtr __pointer1 = new IntPtr(((byte*) native.ToPointer()) + 1);msg_id.FromNative(__pointer1, fullNativeSize);
IntPtr __pointer2 = new IntPtr(((byte*) native.ToPointer()) + 2);rate.FromNative(__pointer2, fullNativeSize);
IntPtr __pointer3 = new IntPtr(((byte*) native.ToPointer()) + 3);sub_id.FromNative(__pointer3, fullNativeSize);
// The reserved array starts at offset 4 and covers bytes 4, 5 and 6, the last byte of the seven.
IntPtr __pointer4 = new IntPtr(((byte*) native.ToPointer()) + 4);reserved.FromNative(__pointer4, fullNativeSize);
        }
        
        /// <summary>
        /// Writes each field at the same offsets FromNative reads from, so a buffer written here
        /// and read back gives the same values. The buffer needs room for GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native) {
    IntPtr __pointer0 = new IntPtr(native.ToPointer());mode.ToNative(__pointer0);
IntPtr __pointer1 = new IntPtr(((byte*) native.ToPointer()) + 1);msg_id.ToNative(__pointer1);
IntPtr __pointer2 = new IntPtr(((byte*) native.ToPointer()) + 2);rate.ToNative(__pointer2);
IntPtr __pointer3 = new IntPtr(((byte*) native.ToPointer()) + 3);sub_id.ToNative(__pointer3);
IntPtr __pointer4 = new IntPtr(((byte*) native.ToPointer()) + 4);reserved.ToNative(__pointer4);
        }
        
        /// <summary>
        /// The size is 1 + 1 + 1 + 1 + 3 = 7. It must be changed together with the pointer offsets
        /// if a field's width or the reserved count changes.
        /// </summary>
        public override int GetNativeSize() {
            return 7;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index) {
            if ((!this.mode.LoadFromStringList(strings, index))) {
                return false;
            }
            if ((!this.msg_id.LoadFromStringList(strings, index))) {
                return false;
            }
            if ((!this.rate.LoadFromStringList(strings, index))) {
                return false;
            }
            if ((!this.sub_id.LoadFromStringList(strings, index))) {
                return false;
            }
            if ((!this.reserved.LoadFromStringList(strings, index))) {
                return false;
            }
            return true;
        }
        
        public override void SaveToStringList(IList<string> strings) {
            this.mode.SaveToStringList(strings);
            this.msg_id.SaveToStringList(strings);
            this.rate.SaveToStringList(strings);
            this.sub_id.SaveToStringList(strings);
            this.reserved.SaveToStringList(strings);
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            tSIRF_MSG_SSB_SET_MSG_RATE tmp = (obj as tSIRF_MSG_SSB_SET_MSG_RATE);
            if ((tmp == null)) {
                return false;
            }
            if ((!this.mode.Equals(tmp.mode))) {
                return false;
            }
            if ((!this.msg_id.Equals(tmp.msg_id))) {
                return false;
            }
            if ((!this.rate.Equals(tmp.rate))) {
                return false;
            }
            if ((!this.sub_id.Equals(tmp.sub_id))) {
                return false;
            }
            if ((!this.reserved.Equals(tmp.reserved))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Builds a new list on each call, in the same field order as the layout.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems() {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(mode);
            items.Add(msg_id);
            items.Add(rate);
            items.Add(sub_id);
            items.Add(reserved);
            return items;
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
            if ((!this.mode.LoadFromBinary(stream))) {
                return false;
            }
            if ((!this.msg_id.LoadFromBinary(stream))) {
                return false;
            }
            if ((!this.rate.LoadFromBinary(stream))) {
                return false;
            }
            if ((!this.sub_id.LoadFromBinary(stream))) {
                return false;
            }
            if ((!this.reserved.LoadFromBinary(stream))) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// No result is checked here, so a failing field write does not stop the later ones.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream) {
            this.mode.SaveToBinary(stream);
            this.msg_id.SaveToBinary(stream);
            this.rate.SaveToBinary(stream);
            this.sub_id.SaveToBinary(stream);
            this.reserved.SaveToBinary(stream);
        }
    }
}
