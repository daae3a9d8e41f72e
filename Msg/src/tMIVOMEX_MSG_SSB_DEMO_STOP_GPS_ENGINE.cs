/*
 * Wraps a single 32-bit stop mode value as a message item that moves between a native memory
 * block, a string list and a binary stream. Every operation is handed straight to that one child
 * field.
 */
using System;
using System.Collections.Generic;

namespace Msg {
    [DataItemAttribute("MivoMexNav Stop", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE : BaseDataItem {
        /// <summary>
        /// This is the only field, placed at native offset 0, and the sole entry in the child list
        /// and in each serialized form.
        /// </summary>
        [DataItemAttribute("Stop Mode", "")]
        public tMIVOMEX_UINT32 stop_mode = new tMIVOMEX_UINT32();
        public tMIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE() {}

        public override void FromNative(IntPtr native, int fullNativeSize) {
            int nativeOffset = 0;
            stop_mode.FromNative(native + nativeOffset, fullNativeSize - nativeOffset);
        }

        public override void ToNative(IntPtr native) {
            int nativeOffset = 0;
            stop_mode.ToNative(native + nativeOffset);
        }
        
        public override int GetNativeSize() {
            // Four bytes: the width of stop_mode at offset 0, which makes up the whole native
            // block.
            return 4;
        }
		
	/// <summary>
	/// The child advances index through the ref parameter for the caller. A failure returns false
	/// at once, leaving index wherever the child stopped.
	/// </summary>
	public override bool LoadFromStringList(IList<string> strings, ref int index) {
	    if (!stop_mode.LoadFromStringList(strings, ref index)) { return false; }
            return true;
	}
	
	public override void SaveToStringList(IList<string> strings) {
	    stop_mode.SaveToStringList(strings);
	}
        public override bool Equals(object obj) {
            // The as cast makes null, or an object of another type, compare unequal.
            var other = obj as tMIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE;
            if (other == null) { return false; }
            if (!stop_mode.Equals(other.stop_mode)) { return false; }
            return true;
        }
        
        public override IList<BaseDataItem> GetChildItems() {
            var result = new List<BaseDataItem>();
            result.Add(stop_mode);
            return result;
        }
		
        public override bool LoadFromBinary(BinaryReaderWriter stream) {
	    if (!stop_mode.LoadFromBinary(stream)) { return false; }
            return true;
	}
	
	public override void SaveToBinary(BinaryReaderWriter stream) {
	    stop_mode.SaveToBinary(stream);
	}	
    }
}
