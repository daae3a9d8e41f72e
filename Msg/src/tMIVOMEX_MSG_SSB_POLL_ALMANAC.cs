/*
 * Models a poll request carrying one byte, shown under the label Control but stored in the field
 * reserved. Every conversion and comparison is routed to that byte.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("Poll Almanac", "")]
    public class tMIVOMEX_MSG_SSB_POLL_ALMANAC : BaseDataItem {
        /// <summary>
        /// Displayed as Control, this field occupies native offset 0 and makes up the whole 1-byte
        /// native block.
        /// </summary>
        [DataItemAttribute("Control", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_POLL_ALMANAC() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            reserved.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            reserved.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            return 1;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    // Consumes the field's entries from strings through the shared index and returns false if
	    // the field's own load fails.
	    if (!reserved.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    reserved.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_POLL_ALMANAC;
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
	    // Binary loading mirrors SaveToBinary with this single field, so a saved poll reads back
	    // through the same child.
	    if (!reserved.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    reserved.SaveToBinary(stream);
	}	
    }
}
