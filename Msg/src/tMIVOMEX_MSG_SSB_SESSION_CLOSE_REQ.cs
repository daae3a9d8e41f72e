/*
 * Wraps a single one-byte close-request value so it can move between a native buffer, a binary
 * stream, a string list and a child-item tree. Each method hands its work straight to that one
 * field, which sits at offset 0 in native memory.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("Session Closing Request", "")]
    public class tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ : BaseDataItem
    {
        [DataItemAttribute("SESSION_CLOSE_REQ_INFO", "Session closing request information")]
        public tMIVOMEX_UINT8 ses_close_req = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ()
        {
        }

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.ses_close_req.FromNative(native2, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ msg_SSB_SESSION_CLOSE_REQ = obj as tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ;
            // Anything that is not this type, null included, compares unequal; otherwise the
            // result is the field's own comparison.
            return msg_SSB_SESSION_CLOSE_REQ != null && this.ses_close_req.Equals(msg_SSB_SESSION_CLOSE_REQ.ses_close_req);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.ses_close_req
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The message loads successfully exactly when its only field does, with no further
            // check.
            return this.ses_close_req.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            return this.ses_close_req.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.ses_close_req.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.ses_close_req.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.ses_close_req.ToNative(native2);
        }

        public override int GetNativeSize()
        {
            // One byte, matching the single field at offset 0, so a native buffer for this message
            // needs only that one byte.
            return 1;
        }
    }
}
