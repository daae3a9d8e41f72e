/*
 * Converts the set-real-time-integrity message, which is a single four-byte field, between a
 * native buffer, a string list and a binary stream. Every method delegates to unhealthy_sat_info,
 * which sits at offset 0 and fills the whole four-byte layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    // Set Real-Time Integrity
    [DataItemAttribute("Set Real-Time Integrity", "")]
    public class tMIVOMEX_MSG_SSB_SET_RT_INTEGRITY :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("UNHEALTHY_SAT_INFO", "Information on unhealthy satellite")]
        public Msg.tMIVOMEX_UINT32 unhealthy_sat_info = new Msg.tMIVOMEX_UINT32();

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // The UINT32 is read from offset 0 and covers all four bytes of the layout.
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_unhealthy_sat_info = ((BaseDataItem)unhealthy_sat_info);
			    IntPtr curr_native_unhealthy_sat_info = new IntPtr(((IntPtr)current).ToPointer());
			    (item_unhealthy_sat_info).FromNative(curr_native_unhealthy_sat_info, fullNativeSize);
            };
            return;
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_unhealthy_sat_info = ((BaseDataItem)unhealthy_sat_info);
			    IntPtr curr_native_unhealthy_sat_info = new IntPtr(((IntPtr)current).ToPointer());
			    (item_unhealthy_sat_info).ToNative(curr_native_unhealthy_sat_info);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // Matches the single UINT32 field; the caller's buffer must hold at least these 4
            // bytes for ToNative.
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    // The field's result is passed back, and the field handles the shared index itself.
		    if( !(unhealthy_sat_info).LoadFromStringList(strings, index) )
			    return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
		    (unhealthy_sat_info).SaveToStringList(strings);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_SET_RT_INTEGRITY val = obj as tMIVOMEX_MSG_SSB_SET_RT_INTEGRITY;
            if (val == null)
                return false;
		    // A null argument or any other type fails the as cast and returns false before this
		    // comparison.
		    if( !unhealthy_sat_info.Equals(val.unhealthy_sat_info) )
				return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            IList<BaseDataItem> result = new List<BaseDataItem>(); 
		    result.Add(unhealthy_sat_info);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    // The stream is read from its current position; a failure returns false.
		    if( !unhealthy_sat_info.LoadFromBinary(stream) )
				return false;		
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
		    unhealthy_sat_info.SaveToBinary(stream);
            return;
        }
	};


}
