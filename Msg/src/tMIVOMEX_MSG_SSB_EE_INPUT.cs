/*
 * Carries a fixed block of 500 byte elements as one message item. Native copies, string and binary
 * serialization, equality and child listing all pass straight to that array.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("", "")]
    public class tMIVOMEX_MSG_SSB_EE_INPUT : BaseDataItem {
        /// <summary>
        /// The count of 500 is fixed at construction. GetNativeSize also returns 500, one native
        /// byte per element, so changing one means changing the other.
        /// </summary>
        public ArrayType<tMIVOMEX_UINT8> data = new ArrayType<tMIVOMEX_UINT8>(500);
        public tMIVOMEX_MSG_SSB_EE_INPUT() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            data.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            data.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            return 500;
        }
		
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!data.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    data.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            var other = obj as tMIVOMEX_MSG_SSB_EE_INPUT;
            if (other == null) { return false; }
            // Equality rests wholly on the array's own Equals. Null, or an object of another type,
            // fails the as cast and compares unequal.
            if (!data.Equals(other.data)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(data);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!data.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    data.SaveToBinary(stream);
	}	
    }
}
