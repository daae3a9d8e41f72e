/*
 * Holds a response made of three 32-bit unsigned fields followed by a fixed array of fourteen such
 * values. It moves that data between four forms: a raw native buffer, a list of strings, a binary
 * stream and a list of child items. Every routine visits the four fields in the same declaration
 * order, so data written by one routine is read back field for field by its counterpart. That
 * order is the layout of every form, so reordering or inserting a field changes all of them and
 * the hard-coded size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItemAttribute("External Storage Map Response", "")]
    public class tMIVOMEX_MSG_SSB_EXT_STORAGE_MAP_RSP : BaseDataItem
    {
        [DataItemAttribute("Storage Code Start", "Flash Start")]
        public tMIVOMEX_UINT32 storageCodeStart = new tMIVOMEX_UINT32();
        [DataItemAttribute("Storage Code End", "Flash Code End")]
        public tMIVOMEX_UINT32 storageCodeEnd = new tMIVOMEX_UINT32();
        [DataItemAttribute("Storage End", "Flash End")]
        public tMIVOMEX_UINT32 storageEnd = new tMIVOMEX_UINT32();
        [DataItemAttribute("UTC Start Address", "Flash Data Fields")]
        public ArrayType<tMIVOMEX_UINT32> storageData = new ArrayType<tMIVOMEX_UINT32>(14);
    
        /// <summary>
        /// Walks the buffer from its start, reading each field at the running byte offset and then
        /// advancing by that field's own native size; with 4-byte words, for example, the array
        /// starts at offset 12. fullNativeSize is passed unchanged to every child rather than the
        /// bytes left after the offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            Int32 currentOffset = 0;
    
            IntPtr storageCodeStartPtr = new IntPtr((void*)native);
            storageCodeStart.FromNative(storageCodeStartPtr, fullNativeSize);
            currentOffset += (int)storageCodeStart.GetNativeSize();
            IntPtr storageCodeEndPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageCodeEnd.FromNative(storageCodeEndPtr, fullNativeSize);
            currentOffset += (int)storageCodeEnd.GetNativeSize();
            IntPtr storageEndPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageEnd.FromNative(storageEndPtr, fullNativeSize);
            currentOffset += (int)storageEnd.GetNativeSize();
            IntPtr storageDataPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageData.FromNative(storageDataPtr, fullNativeSize);
            currentOffset += (int)storageData.GetNativeSize();
        }

        /// <summary>
        /// Mirror of FromNative that writes each field at the same running offsets, so the target
        /// buffer needs at least the bytes the four fields occupy.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            Int32 currentOffset = 0;
    
            IntPtr storageCodeStartPtr = new IntPtr((void*)native);
            storageCodeStart.ToNative(storageCodeStartPtr);
            currentOffset += (int)storageCodeStart.GetNativeSize();
            IntPtr storageCodeEndPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageCodeEnd.ToNative(storageCodeEndPtr);
            currentOffset += (int)storageCodeEnd.GetNativeSize();
            IntPtr storageEndPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageEnd.ToNative(storageEndPtr);
            currentOffset += (int)storageEnd.GetNativeSize();
            IntPtr storageDataPtr = new IntPtr((void *)((byte *)native.ToPointer() + currentOffset));
            storageData.ToNative(storageDataPtr);
            currentOffset += (int)storageData.GetNativeSize();
        }

        /// <summary>
        /// A fixed total rather than a sum of the children: 3 × 4 + 14 × 4 = 68 when each 32-bit
        /// element takes four bytes. It has to be kept in step by hand if a field changes.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 68;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override unsafe Boolean LoadFromStringList(IList<String> strings, int* index)
        {
            if (!storageCodeStart.LoadFromStringList(strings, index))
                return false;
            if (!storageCodeEnd.LoadFromStringList(strings, index))
                return false;
            if (!storageEnd.LoadFromStringList(strings, index))
                return false;
            if (!storageData.LoadFromStringList(strings, index))
                return false;
    
            return true;
        }
        
        public override void SaveToStringList(IList<String> strings)
        {
            storageCodeStart.SaveToStringList(strings);
            storageCodeEnd.SaveToStringList(strings);
            storageEnd.SaveToStringList(strings);
            storageData.SaveToStringList(strings);
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            var other = obj as tMIVOMEX_MSG_SSB_EXT_STORAGE_MAP_RSP;
            if ( other == null)
                return false;
    
            if (!storageCodeStart.Equals(other.storageCodeStart))
                return false;
            if (!storageCodeEnd.Equals(other.storageCodeEnd))
                return false;
            if (!storageEnd.Equals(other.storageEnd))
                return false;
            if (!storageData.Equals(other.storageData))
                return false;
    
            return true;
        }

        /// <summary>
        /// Builds a new list on each call holding the field objects themselves, in serializer
        /// order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> childItems = new List<BaseDataItem>();
    
            childItems.Add(storageCodeStart);
            childItems.Add(storageCodeEnd);
            childItems.Add(storageEnd);
            childItems.Add(storageData);
                    
            return childItems;
        }

        [return : MarshalAs(UnmanagedType.U1)]
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!storageCodeStart.LoadFromBinary(stream))
                return false;
            if (!storageCodeEnd.LoadFromBinary(stream))
                return false;
            if (!storageEnd.LoadFromBinary(stream))
                return false;
            if (!storageData.LoadFromBinary(stream))
                return false;
        
            return true;
        }
        
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            storageCodeStart.SaveToBinary(stream);
            storageCodeEnd.SaveToBinary(stream);
            storageEnd.SaveToBinary(stream);
            storageData.SaveToBinary(stream);
        }
    }
}
