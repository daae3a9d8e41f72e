/*
 * A request whose only content is one reserved byte. Every conversion passes straight through to
 * that 8-bit field, so the native block is a single byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("QZSS Almanac Request","")]
    public class tMIVOMEX_MSG_SSB_POLL_QZSS_ALMANAC : BaseDataItem
    {                
        [DataItemAttribute("reserved","")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
        
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current;
                current = new IntPtr(native.ToPointer());
                reserved.FromNative(current, fullNativeSize );
            }
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
             	IntPtr current;
             	current = new IntPtr(native.ToPointer());
             	reserved.ToNative(current);
            }
        }
        
        public override int GetNativeSize() 
        {
            // One field of 1 byte at offset 0.
            return 1;
        }	
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            // The field's result becomes the method's result, so a failure reading the one entry
            // returns false.
            if(!reserved.LoadFromStringList(strings, index)) return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            reserved.SaveToStringList(strings);
        }

        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool Equals ( Object obj )
        {
            tMIVOMEX_MSG_SSB_POLL_QZSS_ALMANAC value = obj as tMIVOMEX_MSG_SSB_POLL_QZSS_ALMANAC;
            if ( value == null ) return false;
            // Two requests are equal only when their reserved bytes match. A null argument or an
            // object of another type returns false.
            if ( !reserved.Equals(value.reserved) ) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems() 
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            // The returned list always holds exactly one item, this field.
            list.Add(reserved);
            return list;
        }
        
        [ return: MarshalAs( UnmanagedType.U1 )]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream);
        }
    }
}
