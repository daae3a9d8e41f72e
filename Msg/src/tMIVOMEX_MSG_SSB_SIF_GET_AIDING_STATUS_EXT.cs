/*
 * Puts a navigation-system byte in front of the one-byte aiding-status poll message and keeps that
 * whole message as a nested child. Every routine handles nav_system first and then delegates to
 * the nested message. As a result, the native block, string list and binary stream all place the
 * selector before the message body.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("MID_EE_INPUT SSV EE_STATUS_POLL", "")]
    public class tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// A nested message with no DataItemAttribute of its own, serialized inline right after
        /// nav_system with no pointer or length between them.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS ssbMsg = new tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS();
    
        /// <summary>
        /// The nested message starts at offset 1 when nav_system takes one byte, and it receives
        /// the same fullNativeSize as the outer message.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            Int32 currentOffset = 0;
    
            IntPtr nav_systemPtr = new IntPtr((void*)native);
            nav_system.FromNative(nav_systemPtr, fullNativeSize);
            currentOffset += (int)nav_system.GetNativeSize();
            IntPtr ssbMsgPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            ssbMsg.FromNative(ssbMsgPtr, fullNativeSize);
            currentOffset += (int)ssbMsg.GetNativeSize();
        }

        public override unsafe void ToNative(IntPtr native)
        {
            Int32 currentOffset = 0;
    
            IntPtr nav_systemPtr = new IntPtr((void*)native);
            nav_system.ToNative(nav_systemPtr);
            currentOffset += (int)nav_system.GetNativeSize();
            IntPtr ssbMsgPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            ssbMsg.ToNative(ssbMsgPtr);
            currentOffset += (int)ssbMsg.GetNativeSize();
        }

        /// <summary>
        /// Fixed at 2: one byte for nav_system plus the 1 byte the nested message reports for
        /// itself.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 2;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override unsafe Boolean LoadFromStringList(IList<String> strings, int* index)
        {
            if (!nav_system.LoadFromStringList(strings, index))
                return false;
            if (!ssbMsg.LoadFromStringList(strings, index))
                return false;
    
            return true;
        }
        
        public override void SaveToStringList(IList<String> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when both the selector and the nested message compare equal, through the
        /// nested message's own Equals.
        /// </summary>
        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS_EXT;
            if ( other == null)
                return false;
    
            if (!nav_system.Equals(other.nav_system))
                return false;
            if (!ssbMsg.Equals(other.ssbMsg))
                return false;
    
            return true;
        }

        /// <summary>
        /// Lists the nested message as one child rather than its inner field, so a walker must
        /// descend a level to reach reserved.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childItems = new List<BaseDataItem>();
    
            childItems.Add(nav_system);
            childItems.Add(ssbMsg);
                    
            return childItems;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
        
            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
        }
    }
}
