/*
 * Converts an SBAS parameter block of four single-byte settings plus an eight-element spare array
 * between a native buffer, a binary stream, a string list and a child-item tree. Every path
 * handles prn, mode, timeout, flg_bits and spare in that order, which keeps the saved and loaded
 * forms aligned. In the native buffer the four settings take offsets 0 to 3 and the spare array
 * starts at offset 4, so 4 + 8 gives the 12 bytes that GetNativeSize returns.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("SBAS Parameters", "")]
    public class tMIVOMEX_MSG_SSB_SBAS_PARAM : BaseDataItem
    {
        [DataItemAttribute("SBAS PRN", "PRN")]
        public tMIVOMEX_UINT8 prn = new tMIVOMEX_UINT8();

        [DataItemAttribute("SBAS Mode", "0=TESTING, 1=INTEGRITY")]
        public tMIVOMEX_UINT8 mode = new tMIVOMEX_UINT8();

        [DataItemAttribute("DGPS Timeout", "1 - 255 seconds;")]
        public tMIVOMEX_UINT8 timeout = new tMIVOMEX_UINT8();

        [DataItemAttribute("Flag bits", "bit0: Timeout;     0=default; 1=user")]
        public tMIVOMEX_UINT8 flg_bits = new tMIVOMEX_UINT8();

        /// <summary>
        /// Built with eight elements, which fill native bytes 4 to 11; it is saved, loaded,
        /// compared and exposed as a child just like the settings before it.
        /// </summary>
        [DataItemAttribute("Spare", "ignore these bits")]
        public ArrayType<tMIVOMEX_UINT8> spare = new ArrayType<tMIVOMEX_UINT8>(8);

        public tMIVOMEX_MSG_SSB_SBAS_PARAM()
        {
        }

        /// <summary>
        /// The one-byte fields are read from consecutive offsets with no gaps between them, then
        /// the spare array from offset 4; fullNativeSize goes to every child exactly as given.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.prn.FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.mode.FromNative(native3, fullNativeSize);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 2));
            this.timeout.FromNative(native4, fullNativeSize);
            IntPtr native5 = new IntPtr(((byte*)native.ToPointer() + 3));
            this.flg_bits.FromNative(native5, fullNativeSize);
            IntPtr native6 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.spare.FromNative(native6, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The as cast yields null both for a null argument and for an object of another type,
            // and either case returns false before any field is compared.
            tMIVOMEX_MSG_SSB_SBAS_PARAM msg_SSB_SBAS_PARAM = obj as tMIVOMEX_MSG_SSB_SBAS_PARAM;
            if (msg_SSB_SBAS_PARAM == null)
            {
                return false;
            }
            // Fields are compared in declaration order, and the spare bytes count toward equality:
            // two blocks with the same settings but different spare contents are not equal.
            return this.prn.Equals(msg_SSB_SBAS_PARAM.prn) && this.mode.Equals(msg_SSB_SBAS_PARAM.mode) && this.timeout.Equals(msg_SSB_SBAS_PARAM.timeout) && this.flg_bits.Equals(msg_SSB_SBAS_PARAM.flg_bits) && this.spare.Equals(msg_SSB_SBAS_PARAM.spare);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.prn,
                this.mode,
                this.timeout,
                this.flg_bits,
                this.spare
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Stops at the first field that fails to load; fields after it keep whatever values
            // they held before the call.
            return this.prn.LoadFromBinary(stream) && this.mode.LoadFromBinary(stream) && this.timeout.LoadFromBinary(stream) && this.flg_bits.LoadFromBinary(stream) && this.spare.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            // The shared index advances through the list as each field consumes its entries, so
            // the list has to follow the order SaveToStringList writes.
            return this.prn.LoadFromStringList(strings, ref index) && this.mode.LoadFromStringList(strings, ref index) && this.timeout.LoadFromStringList(strings, ref index) && this.flg_bits.LoadFromStringList(strings, ref index) && this.spare.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.prn.SaveToBinary(stream);
            this.mode.SaveToBinary(stream);
            this.timeout.SaveToBinary(stream);
            this.flg_bits.SaveToBinary(stream);
            this.spare.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.prn.SaveToStringList(strings);
            this.mode.SaveToStringList(strings);
            this.timeout.SaveToStringList(strings);
            this.flg_bits.SaveToStringList(strings);
            this.spare.SaveToStringList(strings);
        }

        /// <summary>
        /// Writes to the same offsets FromNative reads, 0 through 3 for the settings and 4 for the
        /// spare array, so the buffer needs at least 12 bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.prn.ToNative(native2);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.mode.ToNative(native3);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 2));
            this.timeout.ToNative(native4);
            IntPtr native5 = new IntPtr(((byte*)native.ToPointer() + 3));
            this.flg_bits.ToNative(native5);
            IntPtr native6 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.spare.ToNative(native6);
        }

        public override int GetNativeSize()
        {
            return 12;
        }
    }
}
