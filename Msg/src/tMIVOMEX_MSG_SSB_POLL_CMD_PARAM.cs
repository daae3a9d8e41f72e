/*
 * Carries the one-byte id of the message being requested and converts it between a native buffer,
 * a string list and a binary stream. Every method delegates to the single req_msg_id field, so the
 * native form is just that byte at offset 0.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("Poll Command Parameters", "")]
    public class tMIVOMEX_MSG_SSB_POLL_CMD_PARAM : BaseDataItem
    {
        [DataItemAttribute("Poll Msg ID", "")]
        public tMIVOMEX_UINT8 req_msg_id = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_POLL_CMD_PARAM()
        {

        }

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pReq_msg_id = new IntPtr(native.ToPointer());
            req_msg_id.FromNative(pReq_msg_id, fullNativeSize);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pReq_msg_id = new IntPtr(native.ToPointer());
            req_msg_id.ToNative(pReq_msg_id);
        }

        /// <summary>
        /// 1 byte: the single 8-bit field. A ToNative buffer needs at least this much room.
        /// </summary>
        public override int GetNativeSize()
        {
            return 1;
        }

        /// <summary>
        /// The shared index pointer goes straight to the field, and a false from it returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!req_msg_id.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            req_msg_id.SaveToStringList(strings);
        }

        /// <summary>
        /// False for null or another type. Otherwise, equal exactly when the requested ids are
        /// equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_POLL_CMD_PARAM other = obj as tMIVOMEX_MSG_SSB_POLL_CMD_PARAM;
            if (other == null)
                return false;
            if (!req_msg_id.Equals(other.req_msg_id))
                return false;
            return true;
        }

        /// <summary>
        /// A new list on each call, holding the one field.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(req_msg_id);
            return list;
        }

        /// <summary>
        /// Succeeds exactly when the single byte loads from the stream.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!req_msg_id.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            req_msg_id.SaveToBinary(stream);
        }
    }
}
