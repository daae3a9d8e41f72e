/*
 * Converts a three-byte storage-control message that prefixes a
 * tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL with a one-byte nav_system and follows it with a one-byte
 * reserved field. The native layout packs the three bytes at offsets 0, 1 and 2 with no gaps. The
 * string-list and binary forms follow the same order: nav_system, then the nested message, then
 * reserved. FromNative, ToNative, the string and binary methods, Equals and GetChildItems must all
 * list the fields in that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    // MID_EE_INPUT EE_STORAGE_CONTROL
    [DataItemAttribute("MID_EE_INPUT EE_STORAGE_CONTROL", "")]
    public class tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("NavSys", "")]
        public Msg.tMIVOMEX_UINT8 nav_system = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// Embedded whole at offset 1; its own single byte becomes byte 1 of this layout.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL ssbMsg = new tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL();
        [DataItemAttribute("Reserved", "")]
        public Msg.tMIVOMEX_UINT8 reserved = new Msg.tMIVOMEX_UINT8();

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_nav_system = ((BaseDataItem)nav_system);
			    IntPtr curr_native_nav_system = new IntPtr(((IntPtr)current).ToPointer());
			    (item_nav_system).FromNative(curr_native_nav_system, fullNativeSize);
			    // Offset 1 follows nav_system; the nested message reads its one byte at its own
			    // offset 0 from this pointer.
			    IntPtr current_ssbMsg = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
                ssbMsg.FromNative(current_ssbMsg, fullNativeSize);
			    Msg.BaseDataItem item_reserved = ((BaseDataItem)reserved);
			    // Offset 2 is 1 plus the nested message's size of 1; since every field here is one
			    // byte wide, no gap is skipped.
			    IntPtr curr_native_reserved = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_reserved).FromNative(curr_native_reserved, fullNativeSize);
            };
            return;
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_nav_system = ((BaseDataItem)nav_system);
			    IntPtr curr_native_nav_system = new IntPtr(((IntPtr)current).ToPointer());
			    (item_nav_system).ToNative(curr_native_nav_system);
			    IntPtr current_ssbMsg = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
                ssbMsg.ToNative(current_ssbMsg);
			    Msg.BaseDataItem item_reserved = ((BaseDataItem)reserved);
			    IntPtr curr_native_reserved = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_reserved).ToNative(curr_native_reserved);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // Three one-byte fields at offsets 0, 1 and 2 give 3 bytes, with no padding.
            return 3;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    if( !(nav_system).LoadFromStringList(strings, index) )
			    return false;
        	// The nested message draws its entry from the same index, between nav_system's entry
        	// and reserved's.
        	if( !ssbMsg.LoadFromStringList(strings, index) )
				return false;
		    if( !(reserved).LoadFromStringList(strings, index) )
			    return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
		    (nav_system).SaveToStringList(strings);
		    ssbMsg.SaveToStringList(strings);
		    (reserved).SaveToStringList(strings);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT val = obj as tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT;
            if (val == null)
                return false;
		    if( !nav_system.Equals(val.nav_system) )
				return false;
            // Compares through the nested message's own Equals, which checks its single field.
            if (!ssbMsg.Equals(val.ssbMsg))
                return false;
		    if( !reserved.Equals(val.reserved) )
				return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            IList<BaseDataItem> result = new List<BaseDataItem>(); 
		    result.Add(nav_system);
		    // The nested message is one child item, not flattened into its field.
		    result.Add(ssbMsg);
		    result.Add(reserved);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    if( !nav_system.LoadFromBinary(stream) )
				return false;		
			// Any failing field stops the load and returns false, and fields read earlier keep
			// their new values.
			if( !ssbMsg.LoadFromBinary(stream) )
				return false;		
		    if( !reserved.LoadFromBinary(stream) )
				return false;		
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
		    nav_system.SaveToBinary(stream);
		    ssbMsg.SaveToBinary(stream);
		    reserved.SaveToBinary(stream);
            return;
        }
	};


}
