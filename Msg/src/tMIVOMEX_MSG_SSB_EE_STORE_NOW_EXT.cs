/*
 * Extends the store-now message with a leading navigation system byte and a trailing 32-bit
 * reserved word, embedding the plain store-now item between them. Native copies lay the three out
 * at offsets 0, 1 and 4 of an 8-byte block. The string and binary paths simply run the three
 * children in the same order with no gap. Each method goes through nav_system, ssbMsg and reserved
 * in that sequence, and the load methods stop at the first child that fails.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("EE_STORE_NOW_EXT", "")]
    public class tMIVOMEX_MSG_SSB_EE_STORE_NOW_EXT : BaseDataItem {
        [DataItemAttribute("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Embedded store-now item with no DataItemAttribute of its own; its one-byte native form
        /// sits at offset 1.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_STORE_NOW ssbMsg = new tMIVOMEX_MSG_SSB_EE_STORE_NOW();
        [DataItemAttribute("Reserved2", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();
        public tMIVOMEX_MSG_SSB_EE_STORE_NOW_EXT() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            nav_system.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            nativeOffset += 1;
            ssbMsg.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            // Skips 3 bytes, from offset 1 to offset 4: one byte for ssbMsg and two that no field
            // reads or writes. Reserved therefore starts at 4, and 4 + 4 yields the 8 from
            // GetNativeSize.
            nativeOffset += 3;
            reserved.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            nav_system.ToNative(native + nativeOffset);
            nativeOffset += 1;
            ssbMsg.ToNative(native + nativeOffset);
            nativeOffset += 3;
            reserved.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            return 8;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!nav_system.LoadFromStringList(strings, ref index)) { return false; }
            if (!ssbMsg.LoadFromStringList(strings, ref index)) { return false; }
            if (!reserved.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_EE_STORE_NOW_EXT;
            if (other == null) { return false; }
            if (!nav_system.Equals(other.nav_system)) { return false; }
            if (!ssbMsg.Equals(other.ssbMsg)) { return false; }
            if (!reserved.Equals(other.reserved)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(nav_system);
            result.Add(ssbMsg);
            result.Add(reserved);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!nav_system.LoadFromBinary(stream)) { return false; }
            // Binary loading has no counterpart to the native gap, so reserved is read right after
            // ssbMsg.
            if (!ssbMsg.LoadFromBinary(stream)) { return false; }
            if (!reserved.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
	}	
    }
}
