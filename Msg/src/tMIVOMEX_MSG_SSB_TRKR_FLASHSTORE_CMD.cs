/*
 * Moves a single result value between native memory, binary and string forms and a child-item
 * tree, handing each step to that one field at offset 0.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("FlashStore Response", "")]
    public class tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD : BaseDataItem
    {
        [DataItemAttribute("Result", "0=success, otherwise a failure")]
        public tMIVOMEX_RESULT ack_result = new tMIVOMEX_RESULT();

        public tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD()
        {
        }

        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.ack_result.FromNative(native2, fullNativeSize);
        }

        /// <summary>
        /// The return attribute marshals the bool as a single byte whenever it crosses to native
        /// code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD msg_SSB_TRKR_FLASHSTORE_CMD = obj as tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD;
            // Null or another type compares unequal; otherwise the two result fields decide.
            return msg_SSB_TRKR_FLASHSTORE_CMD != null && this.ack_result.Equals(msg_SSB_TRKR_FLASHSTORE_CMD.ack_result);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.ack_result
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The message loads successfully exactly when its only field does.
            return this.ack_result.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            return this.ack_result.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.ack_result.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.ack_result.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            // Writes the result at the very start of the buffer, which must hold the 4 bytes
            // GetNativeSize reports.
            this.ack_result.ToNative(native2);
        }

        public override int GetNativeSize()
        {
            return 4;
        }
    }
}
