/*
 * Represents a one-byte message whose single field is reserved, serialized the same way in native,
 * string and binary forms. The EE_STORE_NOW_EXT item in this document embeds an instance of it as
 * its second member.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("EE_STORE_NOW_EXT", "")]
    public class tMIVOMEX_MSG_SSB_EE_STORE_NOW : BaseDataItem {
        /// <summary>
        /// This is the sole field, at native offset 0, so the one-byte native size is this field
        /// alone.
        /// </summary>
        [DataItemAttribute("Reserved1", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_EE_STORE_NOW() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            reserved.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            reserved.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            // The extended message depends on this width: it places ssbMsg at offset 1 and moves
            // on 3 bytes, so a value above 3 here would run into that message's reserved field at
            // offset 4.
            return 1;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!reserved.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    reserved.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_EE_STORE_NOW;
            if (other == null) { return false; }
            if (!reserved.Equals(other.reserved)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(reserved);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!reserved.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    reserved.SaveToBinary(stream);
	}	
    }
}
