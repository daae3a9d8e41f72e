/*
 * Holds a four-byte acknowledgement record: the acknowledged message id and sub-id, an ack/nack
 * flag and a reason. It converts that record between a native buffer, a string list and a binary
 * stream. Each one-byte field sits right after the one before, at offsets 0 to 3, giving a native
 * size of 4. All conversions walk the fields in that same order. The extended acknowledgement type
 * embeds this record whole, so its size and field order are relied on there too.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("HOST_ACK_NACK_EXT", "")]
    public class tMIVOMEX_MSG_SSB_HOST_ACK_NACK : BaseDataItem
    {
        [DataItemAttribute("Ack MsgId", "mid of msg acked")]
        public tMIVOMEX_UINT8 ackMsgId = new tMIVOMEX_UINT8();
        [DataItemAttribute("Ack Sid", "sid of msg acked")]
        public tMIVOMEX_UINT8 ackSid = new tMIVOMEX_UINT8();
        [DataItemAttribute("Ack Nack", "ack = 0 , nack = 1")]
        public tMIVOMEX_UINT8 ackNack = new tMIVOMEX_UINT8();
        [DataItemAttribute("Reason", "reason for ack")]
        public tMIVOMEX_UINT8 reason = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_HOST_ACK_NACK()
        {
        }

        /// <summary>
        /// Offsets grow by one per field because every field here is 8-bit. fullNativeSize passes
        /// through unchanged to each field.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pAckMsgId = new IntPtr(native.ToPointer());
            ackMsgId.FromNative(pAckMsgId, fullNativeSize);
            IntPtr pAckSid = new IntPtr(((Byte*)native.ToPointer() + 1));
            ackSid.FromNative(pAckSid, fullNativeSize);
            IntPtr pAckNack = new IntPtr(((Byte*)native.ToPointer() + 2));
            ackNack.FromNative(pAckNack, fullNativeSize);
            IntPtr pReason = new IntPtr(((Byte*)native.ToPointer() + 3));
            reason.FromNative(pReason, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads. When this record is embedded in the
        /// extended type, the pointer given here already points one byte into the larger buffer.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pAckMsgId = new IntPtr(native.ToPointer());
            ackMsgId.ToNative(pAckMsgId);
            IntPtr pAckSid = new IntPtr(((Byte*)native.ToPointer() + 1));
            ackSid.ToNative(pAckSid);
            IntPtr pAckNack = new IntPtr(((Byte*)native.ToPointer() + 2));
            ackNack.ToNative(pAckNack);
            IntPtr pReason = new IntPtr(((Byte*)native.ToPointer() + 3));
            reason.ToNative(pReason);
        }

        /// <summary>
        /// Four one-byte fields. The extended type hardcodes offset 5 for its field after this
        /// record, which only lines up while this stays 4.
        /// </summary>
        public override int GetNativeSize()
        {
            return 4;
        }

        /// <summary>
        /// The fields share one index pointer and are read in order. The first failure returns
        /// false, leaving earlier fields already loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!ackMsgId.LoadFromStringList(strings, index))
                return false;
            if (!ackSid.LoadFromStringList(strings, index))
                return false;
            if (!ackNack.LoadFromStringList(strings, index))
                return false;
            if (!reason.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Output order matches the loader's read order, so a saved list loads back field for
        /// field.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            ackMsgId.SaveToStringList(strings);
            ackSid.SaveToStringList(strings);
            ackNack.SaveToStringList(strings);
            reason.SaveToStringList(strings);
        }

        /// <summary>
        /// Equality needs the same type, or a subclass through the as cast, and all four bytes
        /// equal. It returns at the first mismatch.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_HOST_ACK_NACK other = obj as tMIVOMEX_MSG_SSB_HOST_ACK_NACK;
            if (other == null)
                return false;
            if (!ackMsgId.Equals(other.ackMsgId))
                return false;
            if (!ackSid.Equals(other.ackSid))
                return false;
            if (!ackNack.Equals(other.ackNack))
                return false;
            if (!reason.Equals(other.reason))
                return false;
            return true;
        }

        /// <summary>
        /// A new list on each call, in the same order as the native layout.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(ackMsgId);
            list.Add(ackSid);
            list.Add(ackNack);
            list.Add(reason);
            return list;
        }

        /// <summary>
        /// Reads the fields in the same order and stops at the first one that fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!ackMsgId.LoadFromBinary(stream))
                return false;
            if (!ackSid.LoadFromBinary(stream))
                return false;
            if (!ackNack.LoadFromBinary(stream))
                return false;
            if (!reason.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ackMsgId.SaveToBinary(stream);
            ackSid.SaveToBinary(stream);
            ackNack.SaveToBinary(stream);
            reason.SaveToBinary(stream);
        }
    }
}
