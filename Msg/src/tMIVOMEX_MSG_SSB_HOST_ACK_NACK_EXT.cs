/*
 * Wraps the four-byte acknowledgement record between a leading navigation-system byte and a
 * trailing reserved byte, forming a six-byte message. Every conversion calls nav_system, then the
 * nested ssbMsg, then reserved. As a result, the nested record's own four fields come out in the
 * middle of the string list and the binary stream. In the native layout the nested record starts
 * at offset 1 and reserved sits at offset 5. Both are fixed numbers that depend on the nested
 * record staying four bytes long.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("HOST_ACK_NACK_EXT", "")]
    public class tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT : BaseDataItem
    {
        [DataItemAttribute("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Occupies native bytes 1 to 4. Its own FromNative and ToNative place its fields relative
        /// to the pointer handed to them.
        /// </summary>
        public tMIVOMEX_MSG_SSB_HOST_ACK_NACK ssbMsg = new tMIVOMEX_MSG_SSB_HOST_ACK_NACK();
        [DataItemAttribute("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT()
        {
        }

        /// <summary>
        /// Offset 1 skips the nav_system byte, and the nested record reads its four bytes from
        /// there. Reserved follows at 1 + 4 = 5.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pNav_system = new IntPtr(native.ToPointer());
            nav_system.FromNative(pNav_system, fullNativeSize);
            IntPtr pSsbMsg = new IntPtr(((Byte*)native.ToPointer() + 1));
            ssbMsg.FromNative(pSsbMsg, fullNativeSize);
            IntPtr pReserved = new IntPtr(((Byte*)native.ToPointer() + 5));
            reserved.FromNative(pReserved, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so the buffer must hold at least 6 bytes.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pNav_system = new IntPtr(native.ToPointer());
            nav_system.ToNative(pNav_system);
            IntPtr pSsbMsg = new IntPtr(((Byte*)native.ToPointer() + 1));
            ssbMsg.ToNative(pSsbMsg);
            IntPtr pReserved = new IntPtr(((Byte*)native.ToPointer() + 5));
            reserved.ToNative(pReserved);
        }

        /// <summary>
        /// 6 = 1 (nav_system) + 4 (nested record) + 1 (reserved).
        /// </summary>
        public override int GetNativeSize()
        {
            return 6;
        }

        /// <summary>
        /// The nested record advances the shared index through its four fields before reserved is
        /// read. A failure anywhere returns false with earlier values kept.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!nav_system.LoadFromStringList(strings, index))
                return false;
            if (!ssbMsg.LoadFromStringList(strings, index))
                return false;
            if (!reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            nav_system.SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
            reserved.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT other = obj as tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT;
            if (other == null)
                return false;
            if (!nav_system.Equals(other.nav_system))
                return false;
            if (!ssbMsg.Equals(other.ssbMsg))
                return false;
            if (!reserved.Equals(other.reserved))
                return false;
            return true;
        }

        /// <summary>
        /// Returns three children. The nested record appears as one item whose own GetChildItems
        /// lists its four fields.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(nav_system);
            list.Add(ssbMsg);
            list.Add(reserved);
            return list;
        }

        /// <summary>
        /// A failure inside the nested record stops the load before reserved is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_system.LoadFromBinary(stream))
                return false;
            if (!ssbMsg.LoadFromBinary(stream))
                return false;
            if (!reserved.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
            reserved.SaveToBinary(stream);
        }
    }
}
