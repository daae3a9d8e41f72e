/*
 * Pairs a 32-bit message id with a 32-bit result value and converts them between objects, an
 * 8-byte native block, string lists and a binary stream. msg_id is always handled before result,
 * and each load method relies on the matching save method keeping that order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("SSB_RESULT","")]
    public class tMIVOMEX_MSG_SSB_RESULT : BaseDataItem
    {                
        [DataItemAttribute("Message ID","")]
        public tMIVOMEX_UINT32 msg_id = new tMIVOMEX_UINT32();
        
        [DataItemAttribute("Result","")]
        public tMIVOMEX_UINT32 result = new tMIVOMEX_UINT32();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                msg_id.FromNative(current, fullNativeSize );
                // The offset is 4 because msg_id is a 32-bit value at offset 0. It is measured
                // from native, not from the previous value of current.
                current = new IntPtr((byte*)native.ToPointer()+4);
                result.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	current = new IntPtr(native.ToPointer());
             	msg_id.ToNative(current);
             	current = new IntPtr((byte*)native.ToPointer()+4);
             	result.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // Two 4-byte fields, at offsets 0 and 4, give 8 bytes.
            return 8;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // Both fields share the index pointer, and the first failure returns false without
            // reading result.
            if(!msg_id.LoadFromStringList(strings, index)) return false;
            if(!result.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            msg_id.SaveToStringList(strings);
            result.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_RESULT value = obj as tMIVOMEX_MSG_SSB_RESULT;
            if ( value == null ) return false;
            // The result only counts as equal when both the id and the value match. A null
            // argument or an object of another type returns false.
            if ( !msg_id.Equals(value.msg_id) ) return false;
            if ( !result.Equals(value.result) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            // A new list is built on each call, in the same field order used by every other
            // method.
            list.Add(msg_id);
            list.Add(result);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!msg_id.LoadFromBinary(stream)) return false;
            if(!result.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            msg_id.SaveToBinary(stream);
            result.SaveToBinary(stream);
        }
    }
}
