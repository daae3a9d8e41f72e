/*
 * Maps a four-field start-engine command between a flat native buffer, a list of strings and a
 * binary stream. Every path walks the same fields in one fixed order: start_mode, clock_offset,
 * port_num, baud_rate. The native layout packs each 32-bit field back to back, so the byte offsets
 * 0, 4, 8 and 12 and the 16-byte size must change together if a field is added or reordered. Text
 * and binary loading stop at the first field that fails.
 */
using System;
using System.Xml.Serialization;

using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("DEMO_START_GPS_ENGINE", "")]
    public class tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE : BaseDataItem
    {
        [DataItemAttribute("Start mode", "")]
        public tMIVOMEX_UINT32 start_mode = new tMIVOMEX_UINT32();
        [DataItemAttribute("Clock offset", "")]
        public tMIVOMEX_UINT32 clock_offset = new tMIVOMEX_UINT32();
        [DataItemAttribute("Port num", "")]
        public tMIVOMEX_UINT32 port_num = new tMIVOMEX_UINT32();
        [DataItemAttribute("Baud rate", "")]
        public tMIVOMEX_UINT32 baud_rate = new tMIVOMEX_UINT32();

        public tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE()
        {
        }

        /// <summary>
        /// Each field reads from the base pointer plus its fixed offset. fullNativeSize is passed
        /// on unchanged to every field rather than cut down to the four bytes each one owns.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr pStart_mode = new IntPtr(native.ToPointer());
            start_mode.FromNative(pStart_mode, fullNativeSize);
            IntPtr pClock_offset = new IntPtr(((Byte*)native.ToPointer() + 4));
            clock_offset.FromNative(pClock_offset, fullNativeSize);
            IntPtr pPort_num = new IntPtr(((Byte*)native.ToPointer() + 8));
            port_num.FromNative(pPort_num, fullNativeSize);
            IntPtr pBaud_rate = new IntPtr(((Byte*)native.ToPointer() + 12));
            baud_rate.FromNative(pBaud_rate, fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads from, so the buffer handed in must hold at
        /// least GetNativeSize() bytes, here 16.
        /// </summary>
        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr pStart_mode = new IntPtr(native.ToPointer());
            start_mode.ToNative(pStart_mode);
            IntPtr pClock_offset = new IntPtr(((Byte*)native.ToPointer() + 4));
            clock_offset.ToNative(pClock_offset);
            IntPtr pPort_num = new IntPtr(((Byte*)native.ToPointer() + 8));
            port_num.ToNative(pPort_num);
            IntPtr pBaud_rate = new IntPtr(((Byte*)native.ToPointer() + 12));
            baud_rate.ToNative(pBaud_rate);
        }

        /// <summary>
        /// 16 is the end of baud_rate: its offset 12 plus its 4 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            return 16;
        }

        /// <summary>
        /// The same index pointer goes to each field in turn, so wherever one field leaves it is
        /// where the next starts reading. A false from any field returns false at once, and fields
        /// already read keep their new values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, Int32* index)
        {
            if (!start_mode.LoadFromStringList(strings, index))
                return false;
            if (!clock_offset.LoadFromStringList(strings, index))
                return false;
            if (!port_num.LoadFromStringList(strings, index))
                return false;
            if (!baud_rate.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        /// <summary>
        /// Appends in the same order the loader reads, which is what lets a saved list load back
        /// into the same fields.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            start_mode.SaveToStringList(strings);
            clock_offset.SaveToStringList(strings);
            port_num.SaveToStringList(strings);
            baud_rate.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for an object that is not this type. Because of the as cast, a
        /// subclass instance with equal fields still counts as equal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE other = obj as tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE;
            if (other == null)
                return false;
            if (!start_mode.Equals(other.start_mode))
                return false;
            if (!clock_offset.Equals(other.clock_offset))
                return false;
            if (!port_num.Equals(other.port_num))
                return false;
            if (!baud_rate.Equals(other.baud_rate))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new list on each call, in declaration order, matching the order of the other
        /// conversions.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(start_mode);
            list.Add(clock_offset);
            list.Add(port_num);
            list.Add(baud_rate);
            return list;
        }

        /// <summary>
        /// Reads in the same order SaveToBinary writes, and stops at the first field whose load
        /// fails.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!start_mode.LoadFromBinary(stream))
                return false;
            if (!clock_offset.LoadFromBinary(stream))
                return false;
            if (!port_num.LoadFromBinary(stream))
                return false;
            if (!baud_rate.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            start_mode.SaveToBinary(stream);
            clock_offset.SaveToBinary(stream);
            port_num.SaveToBinary(stream);
            baud_rate.SaveToBinary(stream);
        }
    }
}
