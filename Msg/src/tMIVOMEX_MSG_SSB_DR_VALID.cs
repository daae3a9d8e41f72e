/*
 * Holds a pair of 32-bit words, a flag word followed by a reserved word, and moves them between an
 * 8-byte native block, a string list and a binary stream. Every path visits valid before reserved,
 * and the load methods stop at the first child that fails, so the save and load sides must keep
 * this order to stay compatible.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("DR Valid", "")]
    public class tMIVOMEX_MSG_SSB_DR_VALID : BaseDataItem {
        [DataItemAttribute("Flags", "bit  0: invalid position")]
        public tMIVOMEX_UINT32 valid = new tMIVOMEX_UINT32();
        /// <summary>
        /// Carries no DataItemAttribute, yet it is read, written, compared and listed just like
        /// valid.
        /// </summary>
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();
        public tMIVOMEX_MSG_SSB_DR_VALID() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            valid.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
            // Steps past the 4-byte valid word so reserved lands at offset 4; 4 + 4 gives the 8
            // returned by GetNativeSize.
            nativeOffset += 4;
            reserved.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            valid.ToNative(native + nativeOffset);
            nativeOffset += 4;
            reserved.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            return 8;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    // If valid fails, the method returns before reserved is read, so index then reflects only
	    // what valid consumed.
	    if (!valid.LoadFromStringList(strings, ref index)) { return false; }
            if (!reserved.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    valid.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_DR_VALID;
            if (other == null) { return false; }
            if (!valid.Equals(other.valid)) { return false; }
            if (!reserved.Equals(other.reserved)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(valid);
            result.Add(reserved);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!valid.LoadFromBinary(stream)) { return false; }
            if (!reserved.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    valid.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
	}	
    }
}
