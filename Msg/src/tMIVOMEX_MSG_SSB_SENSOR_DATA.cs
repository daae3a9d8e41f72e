/*
 * Carries a timestamped sensor reading, a 32-bit time tag followed by a variable byte array,
 * between native memory, binary and string forms and a child-item tree. Every conversion handles
 * timeTag before data, and in native memory data starts at offset 4.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItemAttribute("Sensor Data Readings", "")]
    public class tMIVOMEX_MSG_SSB_SENSOR_DATA : BaseDataItem
    {
        [DataItemAttribute("TIMESTMP", "* Time stamp for data set *")]
        public tMIVOMEX_UINT32 timeTag = new tMIVOMEX_UINT32();

        /// <summary>
        /// Constructed with 6 and null; how these bound the readings is decided by the array type's
        /// own code.
        /// </summary>
        [DataItemAttribute("DATA_AXS_SB", "* Data *")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> data = new ArrayTypeVariable<tMIVOMEX_UINT8>(6, null);

        public tMIVOMEX_MSG_SSB_SENSOR_DATA()
        {
        }

        /// <summary>
        /// The pointer is advanced 4 bytes past the tag before the array reads, and fullNativeSize
        /// is passed to both children unchanged.
        /// </summary>
        public unsafe override void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.timeTag.FromNative(native2, fullNativeSize);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.data.FromNative(native3, fullNativeSize);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SENSOR_DATA msg_SSB_SENSOR_DATA = obj as tMIVOMEX_MSG_SSB_SENSOR_DATA;
            if (msg_SSB_SENSOR_DATA == null)
            {
                return false;
            }
            // A null or differently typed argument gives false; otherwise both the tag and the
            // array must match.
            return this.timeTag.Equals(msg_SSB_SENSOR_DATA.timeTag) && this.data.Equals(msg_SSB_SENSOR_DATA.data);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            return new List<BaseDataItem>
            {
                this.timeTag,
                this.data
            };
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            return this.timeTag.LoadFromBinary(stream) && this.data.LoadFromBinary(stream);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, ref int index)
        {
            // Both fields read from one list through the shared index, tag first; if the tag
            // fails, the array is never attempted.
            return this.timeTag.LoadFromStringList(strings, ref index) && this.data.LoadFromStringList(strings, ref index);
        }

        public unsafe override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.timeTag.SaveToBinary(stream);
            this.data.SaveToBinary(stream);
        }

        public unsafe override void SaveToStringList(IList<string> strings)
        {
            this.timeTag.SaveToStringList(strings);
            this.data.SaveToStringList(strings);
        }

        public unsafe override void ToNative(IntPtr native)
        {
            IntPtr native2 = new IntPtr(native.ToPointer());
            this.timeTag.ToNative(native2);
            IntPtr native3 = new IntPtr(((byte*)native.ToPointer() + 4));
            this.data.ToNative(native3);
        }

        /// <summary>
        /// 12 is two bytes more than the 4-byte tag plus the 6 the array is constructed with; no
        /// field here is placed at offsets 10 or 11.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }
    }
}
