/*
 * Converts a request holding three 32-bit values between a native buffer, a binary stream, a
 * string list and a child-item tree. Every path visits ptf_period, MaxSearchTime and MaxOffTime in
 * that same order, so a record saved with SaveToBinary or SaveToStringList reads back field for
 * field through the matching Load method. In the native buffer the fields sit at byte offsets 0, 4
 * and 8, and GetNativeSize reports the 12 bytes that span them.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("Power Mode Request_PTF_REQ", "")]
    public class tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ : BaseDataItem
    {
        [DataItemAttribute("PTF_PERIOD", "PTF Period")]
        public tMIVOMEX_UINT32 ptf_period = new tMIVOMEX_UINT32();

        [DataItemAttribute("MAX_SEARCH_TIME", "Maximum satellite search time")]
        public tMIVOMEX_UINT32 MaxSearchTime = new tMIVOMEX_UINT32();

        [DataItemAttribute("MAX_OFF_TIME", "Hibernate period if search time exceeded")]
        public tMIVOMEX_UINT32 MaxOffTime = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ()
        {
        }

        /// <summary>
        /// Reads each field from its own fixed offset, so the buffer must hold at least 12 readable
        /// bytes; fullNativeSize is passed to every field unchanged rather than reduced per offset.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.ptf_period.FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.MaxSearchTime.FromNative(native3, fullNativeSize);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 8));
            this.MaxOffTime.FromNative(native4, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ msg_SSB_PWR_MODE_PTF_REQ = obj as tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ;
            // A null argument or an object of another type gives false; otherwise the fields are
            // compared in order and the check stops at the first difference.
            return msg_SSB_PWR_MODE_PTF_REQ != null && this.ptf_period.Equals(msg_SSB_PWR_MODE_PTF_REQ.ptf_period) && this.MaxSearchTime.Equals(msg_SSB_PWR_MODE_PTF_REQ.MaxSearchTime) && this.MaxOffTime.Equals(msg_SSB_PWR_MODE_PTF_REQ.MaxOffTime);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.ptf_period,
                this.MaxSearchTime,
                this.MaxOffTime
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // The && chain stops at the first field that fails to load, so later fields keep their
            // previous values while earlier ones have already been replaced.
            return this.ptf_period.LoadFromBinary(stream) && this.MaxSearchTime.LoadFromBinary(stream) && this.MaxOffTime.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            // index is shared by reference, so each field starts reading where the previous one
            // stopped, and a failure ends the chain before later fields are tried.
            return this.ptf_period.LoadFromStringList(strings, ref index) && this.MaxSearchTime.LoadFromStringList(strings, ref index) && this.MaxOffTime.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.ptf_period.SaveToBinary(stream);
            this.MaxSearchTime.SaveToBinary(stream);
            this.MaxOffTime.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.ptf_period.SaveToStringList(strings);
            this.MaxSearchTime.SaveToStringList(strings);
            this.MaxOffTime.SaveToStringList(strings);
        }

        /// <summary>
        /// Writes the fields at offsets 0, 4 and 8, mirroring FromNative, so the destination must
        /// hold at least the 12 bytes GetNativeSize reports.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.ptf_period.ToNative(native2);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.MaxSearchTime.ToNative(native3);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 8));
            this.MaxOffTime.ToNative(native4);
        }

        public override int GetNativeSize()
        {
            return 12;
        }
    }
}
