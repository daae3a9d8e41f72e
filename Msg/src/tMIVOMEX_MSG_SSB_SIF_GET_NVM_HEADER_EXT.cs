/*
 * Extends a nested NVM header request with a leading navigation-system byte and a trailing
 * reserved byte, and converts the three between native memory, binary and string forms and a
 * child-item tree. Every method handles nav_system, then the nested ssbMsg, then reserved, so the
 * nested message's content sits between the two bytes in every format. In native memory the
 * offsets are 0, 1 and 2, giving the 3-byte total that GetNativeSize returns and leaving the
 * nested message exactly one byte.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("SIF_GET_NVM_HEADER_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();

        /// <summary>
        /// Unlike its neighbours it carries no DataItemAttribute, yet it is still exposed through
        /// GetChildItems and takes part in every conversion and in Equals.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER ssbMsg = new tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER();

        [DataItemAttribute("Reserved2", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT()
        {
        }

        /// <summary>
        /// The nested message reads from offset 1 and reserved from offset 2, so only one native
        /// byte lies between them for the nested message.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.nav_system.FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.ssbMsg.FromNative(native3, fullNativeSize);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 2));
            this.reserved.FromNative(native4, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT msg_SSB_SIF_GET_NVM_HEADER_EXT = obj as tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT;
            // After nav_system matches, equality descends into the nested message through its own
            // Equals, then checks reserved.
            return msg_SSB_SIF_GET_NVM_HEADER_EXT != null && this.nav_system.Equals(msg_SSB_SIF_GET_NVM_HEADER_EXT.nav_system) && this.ssbMsg.Equals(msg_SSB_SIF_GET_NVM_HEADER_EXT.ssbMsg) && this.reserved.Equals(msg_SSB_SIF_GET_NVM_HEADER_EXT.reserved);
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
            // A failure inside the nested message stops the chain before reserved is read.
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
        /// Writes at offsets 0, 1 and 2, mirroring FromNative; reserved is written last, after the
        /// nested message has written at offset 1.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.nav_system.ToNative(native2);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 1));
            this.ssbMsg.ToNative(native3);
            IntPtr native4 = new IntPtr(((byte*)native.ToPointer() + 2));
            this.reserved.ToNative(native4);
        }

        public override int GetNativeSize()
        {
            return 3;
        }
    }
}
