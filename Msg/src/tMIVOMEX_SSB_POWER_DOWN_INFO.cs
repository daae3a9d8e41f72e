/*
 * Wraps one 32-bit reserved field as a data item. Native, string and binary conversions, size,
 * equality and child listing all forward to that field. Both DataItem names are empty, so the item
 * carries no display name of its own.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), DataItem("", "")]
    public class tMIVOMEX_SSB_POWER_DOWN_INFO:BaseDataItem
    {
        [DataItem("", "eserved for future use")]
        public tMIVOMEX_UINT32 reserved = new tMIVOMEX_UINT32();

        public tMIVOMEX_SSB_POWER_DOWN_INFO() { }
        
        /// <summary>
        /// Reads the single field at offset 0, with nothing before or after it in the native
        /// buffer.
        /// </summary>
        public unsafe override void FromNative(System.IntPtr native, int fullNativeSize)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));
            
            this.reserved.FromNative(ipPtr, fullNativeSize);
        }

        public unsafe override void ToNative(System.IntPtr native)
        {
            IntPtr ipPtr = new System.IntPtr((native.ToPointer()));
            
            this.reserved.ToNative(ipPtr);
        }

        /// <summary>
        /// Size equals the field's own size; with a 4-byte field the native record is 4 bytes.
        /// </summary>
        public override int GetNativeSize()
        {
            int nativeSize = 0;
            
            nativeSize += this.reserved.GetNativeSize();

            return nativeSize;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!this.reserved.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
             this.reserved.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_SSB_POWER_DOWN_INFO msg = obj as tMIVOMEX_SSB_POWER_DOWN_INFO;
            if (msg == null) return false;
            if (!this.reserved.Equals(msg.reserved)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, holding the field object itself rather than a
            // copy.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.reserved);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Success depends only on the reserved field reading from the stream.
            if (!this.reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.reserved.SaveToBinary(stream);
        }
    }
}
