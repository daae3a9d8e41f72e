/*
 * Wraps a nested SIF erase request between a navigation-system byte and a 32-bit reserved value,
 * converting them between native memory, binary and string forms and a child-item tree. Every
 * method keeps the order nav_system, nested ssbMsg, reserved. The native layout puts them at
 * offsets 0, 1 and 4, so the nested message has bytes 1 to 3 and the reserved value fills bytes 4
 * to 7, giving the 8 bytes GetNativeSize reports.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("GNSS SIF Erase Storage File", "")]
    public class tMIVOMEX_MSG_SSB_SIF_PKT_ERASE_EXT : BaseDataItem
    {
        [DataItemAttribute("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();

        /// <summary>
        /// Has no DataItemAttribute, yet it is listed as a child and included in every conversion
        /// and comparison.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_PKT_ERASE ssbMsg = new tMIVOMEX_MSG_SSB_SIF_PKT_ERASE();

        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_SIF_PKT_ERASE_EXT()
        {
        }

        /// <summary>
        /// Reserved is read from the fixed offset 4, not from an offset computed from the nested
        /// message's size, so a change to that message's layout does not move it here.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.nav_system.FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.ssbMsg.FromNative(native3, fullNativeSize);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.reserved.FromNative(native4, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_PKT_ERASE_EXT msg_SSB_SIF_PKT_ERASE_EXT = obj as tMIVOMEX_MSG_SSB_SIF_PKT_ERASE_EXT;
            return msg_SSB_SIF_PKT_ERASE_EXT != null && this.nav_system.Equals(msg_SSB_SIF_PKT_ERASE_EXT.nav_system) && this.ssbMsg.Equals(msg_SSB_SIF_PKT_ERASE_EXT.ssbMsg) && this.reserved.Equals(msg_SSB_SIF_PKT_ERASE_EXT.reserved);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.nav_system,
                this.ssbMsg,
                this.reserved
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Binary loading uses no offsets: each field reads from wherever the previous one left
            // the stream, and the first failure ends the chain.
            return this.nav_system.LoadFromBinary(stream) && this.ssbMsg.LoadFromBinary(stream) && this.reserved.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            return this.nav_system.LoadFromStringList(strings, ref index) && this.ssbMsg.LoadFromStringList(strings, ref index) && this.reserved.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.nav_system.SaveToBinary(stream);
            this.ssbMsg.SaveToBinary(stream);
            this.reserved.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.nav_system.SaveToStringList(strings);
            this.ssbMsg.SaveToStringList(strings);
            this.reserved.SaveToStringList(strings);
        }

        /// <summary>
        /// Mirrors FromNative at offsets 0, 1 and 4, so the destination buffer must hold at least 8
        /// bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.nav_system.ToNative(native2);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.ssbMsg.ToNative(native3);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.reserved.ToNative(native4);
        }

        public override int GetNativeSize()
        {
            return 8;
        }
    }
}
