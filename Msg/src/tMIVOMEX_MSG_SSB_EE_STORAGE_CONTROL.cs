/*
 * Converts a one-byte storage-control message between a native buffer, a string list and a binary
 * stream. Its only field, ee_storage_ctrl, lives at offset 0, and every method simply delegates to
 * that field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    // MID_EE_INPUT EE_STORAGE_CONTROL
    [DataItemAttribute("MID_EE_INPUT EE_STORAGE_CONTROL", "")]
    public class tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("Storage", "")]
        public Msg.tMIVOMEX_UINT8 ee_storage_ctrl = new Msg.tMIVOMEX_UINT8();

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // The single UINT8 is read from offset 0, so the buffer needs only one byte.
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_ee_storage_ctrl = ((BaseDataItem)ee_storage_ctrl);
			    IntPtr curr_native_ee_storage_ctrl = new IntPtr(((IntPtr)current).ToPointer());
			    (item_ee_storage_ctrl).FromNative(curr_native_ee_storage_ctrl, fullNativeSize);
            };
            return;
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_ee_storage_ctrl = ((BaseDataItem)ee_storage_ctrl);
			    IntPtr curr_native_ee_storage_ctrl = new IntPtr(((IntPtr)current).ToPointer());
			    (item_ee_storage_ctrl).ToNative(curr_native_ee_storage_ctrl);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // One UINT8 with no padding; tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT relies on this
            // size to place its reserved byte at offset 2.
            return 1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    // A failure from the field is passed straight back; on success the field handles the
		    // shared index itself.
		    if( !(ee_storage_ctrl).LoadFromStringList(strings, index) )
			    return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
		    (ee_storage_ctrl).SaveToStringList(strings);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // A null argument or any other type gives false through the as cast; otherwise the
            // single field decides.
            tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL val = obj as tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL;
            if (val == null)
                return false;
		    if( !ee_storage_ctrl.Equals(val.ee_storage_ctrl) )
				return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            IList<BaseDataItem> result = new List<BaseDataItem>(); 
		    result.Add(ee_storage_ctrl);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    if( !ee_storage_ctrl.LoadFromBinary(stream) )
				return false;		
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
		    ee_storage_ctrl.SaveToBinary(stream);
            return;
        }
	};


}
