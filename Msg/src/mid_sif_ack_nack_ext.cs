/*
 * Maps two SIF acknowledgement message layouts between a raw native buffer, a flat list of strings
 * and a binary stream, field by field in a fixed order. tMIVOMEX_MSG_SSB_SIF_ACK_NACK holds four
 * one-byte fields at offsets 0 to 3. tMIVOMEX_MSG_SSB_SIF_ACK_NACK_EXT wraps a whole
 * tMIVOMEX_MSG_SSB_SIF_ACK_NACK after a one-byte nav_system and adds a four-byte reserved field at
 * offset 8. Each conversion method visits the same fields in the same order, so adding or
 * reordering a field means changing every method, and GetNativeSize, together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    // SIF_ACK_NACK_EXT
    [DataItemAttribute("SIF_ACK_NACK_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_ACK_NACK :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("Ack MessageId", "mid of msg acked")]
        public Msg.tMIVOMEX_UINT8 ackMsgId = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("Ack Sid", "sid of msg acked")]
        public Msg.tMIVOMEX_UINT8 ackSid = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// The description gives 0 for ack and 1 for nack, but the byte is stored as received and
        /// its range is not checked anywhere in this class.
        /// </summary>
        [DataItemAttribute("Ack Nack", "ack = 0 , nack = 1")]
        public Msg.tMIVOMEX_UINT8 ackNack = new Msg.tMIVOMEX_UINT8();
        [DataItemAttribute("Ack Nack Reason", "reason for ack")]
        public Msg.tMIVOMEX_UINT8 reason = new Msg.tMIVOMEX_UINT8();

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                // Each field is one UINT8, so the fields sit at byte offsets 0, 1, 2 and 3 from
                // native; fullNativeSize is passed unchanged to every child rather than shrunk per
                // field.
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_ackMsgId = ((BaseDataItem)ackMsgId);
			    IntPtr curr_native_ackMsgId = new IntPtr(((IntPtr)current).ToPointer());
			    (item_ackMsgId).FromNative(curr_native_ackMsgId, fullNativeSize);
			    Msg.BaseDataItem item_ackSid = ((BaseDataItem)ackSid);
			    IntPtr curr_native_ackSid = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
			    (item_ackSid).FromNative(curr_native_ackSid, fullNativeSize);
			    Msg.BaseDataItem item_ackNack = ((BaseDataItem)ackNack);
			    IntPtr curr_native_ackNack = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_ackNack).FromNative(curr_native_ackNack, fullNativeSize);
			    Msg.BaseDataItem item_reason = ((BaseDataItem)reason);
			    IntPtr curr_native_reason = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 3)).ToPointer());
			    (item_reason).FromNative(curr_native_reason, fullNativeSize);
            };
            return;
        }

        public override void ToNative(IntPtr native)
        {
            unsafe
            {
                // Writes use the same offsets that FromNative reads, so the caller must supply at
                // least GetNativeSize() = 4 writable bytes at native.
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_ackMsgId = ((BaseDataItem)ackMsgId);
			    IntPtr curr_native_ackMsgId = new IntPtr(((IntPtr)current).ToPointer());
			    (item_ackMsgId).ToNative(curr_native_ackMsgId);
			    Msg.BaseDataItem item_ackSid = ((BaseDataItem)ackSid);
			    IntPtr curr_native_ackSid = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
			    (item_ackSid).ToNative(curr_native_ackSid);
			    Msg.BaseDataItem item_ackNack = ((BaseDataItem)ackNack);
			    IntPtr curr_native_ackNack = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 2)).ToPointer());
			    (item_ackNack).ToNative(curr_native_ackNack);
			    Msg.BaseDataItem item_reason = ((BaseDataItem)reason);
			    IntPtr curr_native_reason = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 3)).ToPointer());
			    (item_reason).ToNative(curr_native_reason);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // Four one-byte fields with no padding: last offset 3 plus 1 byte gives 4, and the EXT
            // class below relies on this span when it places reserved.
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    // The same index pointer is handed to each field in turn; the first field that fails
		    // stops parsing and returns false, and fields loaded before it keep their new values.
		    if( !(ackMsgId).LoadFromStringList(strings, index) )
			    return false;
		    if( !(ackSid).LoadFromStringList(strings, index) )
			    return false;
		    if( !(ackNack).LoadFromStringList(strings, index) )
			    return false;
		    if( !(reason).LoadFromStringList(strings, index) )
			    return false;
            return true;
        }

        /// <summary>
        /// Entries are appended in the order LoadFromStringList reads them, so a save followed by a
        /// load round-trips only while both orders stay aligned.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
		    (ackMsgId).SaveToStringList(strings);
		    (ackSid).SaveToStringList(strings);
		    (ackNack).SaveToStringList(strings);
		    (reason).SaveToStringList(strings);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // The as cast yields null for a null argument or any other type, giving false;
            // otherwise fields are compared one by one and the first mismatch returns false.
            tMIVOMEX_MSG_SSB_SIF_ACK_NACK val = obj as tMIVOMEX_MSG_SSB_SIF_ACK_NACK;
            if (val == null)
                return false;
		    if( !ackMsgId.Equals(val.ackMsgId) )
				return false;
		    if( !ackSid.Equals(val.ackSid) )
				return false;
		    if( !ackNack.Equals(val.ackNack) )
				return false;
		    if( !reason.Equals(val.reason) )
				return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, holding the four field objects themselves in
            // declaration order.
            IList<BaseDataItem> result = new List<BaseDataItem>(); 
		    result.Add(ackMsgId);
		    result.Add(ackSid);
		    result.Add(ackNack);
		    result.Add(reason);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    // The stream is read sequentially with no offsets, so field order alone defines the
		    // binary layout and must match SaveToBinary.
		    if( !ackMsgId.LoadFromBinary(stream) )
				return false;		
		    if( !ackSid.LoadFromBinary(stream) )
				return false;		
		    if( !ackNack.LoadFromBinary(stream) )
				return false;		
		    if( !reason.LoadFromBinary(stream) )
				return false;		
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
		    ackMsgId.SaveToBinary(stream);
		    ackSid.SaveToBinary(stream);
		    ackNack.SaveToBinary(stream);
		    reason.SaveToBinary(stream);
            return;
        }
	};


    // SIF_ACK_NACK_EXT
    [DataItemAttribute("SIF_ACK_NACK_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_ACK_NACK_EXT :
        BaseDataItem
    {
        //fields
        [DataItemAttribute("Nav System", "")]
        public Msg.tMIVOMEX_UINT8 nav_system = new Msg.tMIVOMEX_UINT8();
        /// <summary>
        /// Nested whole at native offset 1, so it spans bytes 1 to 4 of the outer buffer.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_ACK_NACK ssbMsg = new tMIVOMEX_MSG_SSB_SIF_ACK_NACK();
        [DataItemAttribute("Reserved", "")]
        public Msg.tMIVOMEX_UINT32 reserved = new Msg.tMIVOMEX_UINT32();

        //implementation
        public override void FromNative(IntPtr native, int fullNativeSize)
        {
            unsafe
            {
                IntPtr current = new IntPtr(native.ToPointer());
			    Msg.BaseDataItem item_nav_system = ((BaseDataItem)nav_system);
			    IntPtr curr_native_nav_system = new IntPtr(((IntPtr)current).ToPointer());
			    (item_nav_system).FromNative(curr_native_nav_system, fullNativeSize);
			    // Offset 1 follows the one-byte nav_system; ssbMsg then applies its own offsets 0
			    // to 3 relative to this pointer.
			    IntPtr current_ssbMsg = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 1)).ToPointer());
                ssbMsg.FromNative(current_ssbMsg, fullNativeSize);
			    Msg.BaseDataItem item_reserved = ((BaseDataItem)reserved);
			    // reserved starts at 8, not at 5 where ssbMsg ends, so bytes 5 to 7 of the buffer
			    // are neither read here nor written by ToNative.
			    IntPtr curr_native_reserved = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 8)).ToPointer());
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
			    IntPtr curr_native_reserved = new IntPtr(((IntPtr)((Byte*)current.ToPointer() + 8)).ToPointer());
			    (item_reserved).ToNative(curr_native_reserved);
            };
            return;
        }

        public override Int32 GetNativeSize()
        {
            // Offset 8 plus the four bytes of the UINT32 reserved gives 12, which includes the
            // three skipped bytes.
            return 12;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
		    // The nested message loads its four fields through the same index, so its entries sit
		    // between nav_system's and reserved's in the list.
		    if( !(nav_system).LoadFromStringList(strings, index) )
			    return false;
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
            tMIVOMEX_MSG_SSB_SIF_ACK_NACK_EXT val = obj as tMIVOMEX_MSG_SSB_SIF_ACK_NACK_EXT;
            if (val == null)
                return false;
		    if( !nav_system.Equals(val.nav_system) )
				return false;
            // Delegates to the nested message's own field-by-field Equals.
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
		    // ssbMsg is added as one child, not flattened into its four fields.
		    result.Add(ssbMsg);
		    result.Add(reserved);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
		    if( !nav_system.LoadFromBinary(stream) )
				return false;		
			// The stream holds the fields back to back; no step here reads or writes anything for
			// the native gap at bytes 5 to 7.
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
