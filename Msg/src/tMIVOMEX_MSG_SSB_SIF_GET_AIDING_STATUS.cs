/*
 * Models a message whose only content is one reserved 8-bit field. It runs the same native,
 * string-list, binary, equality and child-item routines as the other message types, each over that
 * single field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("MID_EE_INPUT SSV EE_STATUS_POLL", "")]
    public class tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS : BaseDataItem
    {
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();
    
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            Int32 currentOffset = 0;
    
            // The single field sits at the very start of the buffer, so no offset arithmetic is
            // needed.
            IntPtr reservedPtr = new IntPtr((void*)native);
            reserved.FromNative(reservedPtr, fullNativeSize);
            currentOffset += (int)reserved.GetNativeSize();
        }

        public override unsafe void ToNative(IntPtr native)
        {
            Int32 currentOffset = 0;
    
            IntPtr reservedPtr = new IntPtr((void*)native);
            reserved.ToNative(reservedPtr);
            currentOffset += (int)reserved.GetNativeSize();
        }

        /// <summary>
        /// One byte for the single 8-bit field; the _EXT wrapper adds this to its own byte to reach
        /// 2.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 1;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override unsafe Boolean LoadFromStringList(IList<String> strings, int* index)
        {
            if (!reserved.LoadFromStringList(strings, index))
                return false;
    
            return true;
        }
        
        public override void SaveToStringList(IList<String> strings)
        {
            reserved.SaveToStringList(strings);
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS;
            if ( other == null)
                return false;
    
            if (!reserved.Equals(other.reserved))
                return false;
    
            return true;
        }

        /// <summary>
        /// The list always has exactly one entry, the reserved field object.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childItems = new List<BaseDataItem>();
    
            childItems.Add(reserved);
                    
            return childItems;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!reserved.LoadFromBinary(stream))
                return false;
        
            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            reserved.SaveToBinary(stream);
        }
    }
}
