/*
 * Wraps the one-byte request information field of a frequency transfer request. Native, string and
 * binary conversion, equality and child listing all forward to that field.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("Frequency Transfer Request", "")]
    public class tMIVOMEX_MSG_SSB_FREQ_TRANSFER_REQ : BaseDataItem {
        /// <summary>
        /// This is the only member, at native offset 0, so the 1 from GetNativeSize covers it
        /// alone.
        /// </summary>
        [DataItemAttribute("FREQ_REQ_INFO", "Information field about frequency request")]
        public tMIVOMEX_UINT8 req_info = new tMIVOMEX_UINT8();
        public tMIVOMEX_MSG_SSB_FREQ_TRANSFER_REQ() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            req_info.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            req_info.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            return 1;
        }
		
	/// <summary>
	/// Reads the one child through the shared index. A failure is passed up at once, and the caller
	/// then sees index wherever req_info left it.
	/// </summary>
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!req_info.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    req_info.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            // Null or another type fails the as cast and yields false; otherwise the result is
            // req_info's own comparison.
            var other = obj as tMIVOMEX_MSG_SSB_FREQ_TRANSFER_REQ;
            if (other == null) { return false; }
            if (!req_info.Equals(other.req_info)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            // A new list is built on every call, so adding or removing entries leaves this item
            // unchanged, though the entry is the live field.
            var result = new List<BaseDataItem>();
            result.Add(req_info);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!req_info.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    req_info.SaveToBinary(stream);
	}	
    }
}
