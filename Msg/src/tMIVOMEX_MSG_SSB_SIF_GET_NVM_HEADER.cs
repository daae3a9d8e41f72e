/*
 * Wraps a single one-byte reserved field as a message whose native, string and binary forms each
 * consist of that field alone. Every method forwards to the field, so the message's size, equality
 * and load results are the field's own.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4), DataItem("SIF_GET_NVM_HEADER_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER : BaseDataItem
    {
         [DataItem("Reserved1", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();


        public tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER() { }
        
        /// <summary>
        /// The field sits at offset 0 of the native buffer, and fullNativeSize is passed through
        /// unchanged.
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
        /// The size is whatever the reserved field reports, so the message adds no header or
        /// padding of its own.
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
            tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER msg = obj as tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER;
            if (msg == null) return false;
            if (!this.reserved.Equals(msg.reserved)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.reserved);
            return items;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.reserved.LoadFromBinary(stream)) return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.reserved.SaveToBinary(stream);
        }
    }
}
