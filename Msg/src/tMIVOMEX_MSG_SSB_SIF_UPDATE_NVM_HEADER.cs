/*
 * Describes one packet of an NVM update: a sequence number, a data size, an offset and up to 400
 * bytes of packet data. The constructor binds the byte array to the size item. The native, string,
 * binary, equality and child-list methods all handle the four fields in that order. The native
 * block is a fixed 408 bytes whatever value size holds.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("SIF_UPDATE_NVM_HEADER_EXT", "")]
    public class tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER : BaseDataItem
    {
        [DataItem("Sequence Number", "Packet sequence number")]
        public tMIVOMEX_UINT16 seqNum;
        [DataItem("Size", "Data size")]
        public tMIVOMEX_UINT16 size;
        [DataItem("Offset", "Data size")]
        public tMIVOMEX_UINT32 offset;
        [DataItem("PKT Data", "Header data")]
        public ArrayTypeVariable<tMIVOMEX_UINT8> pktData;

        #region cons
        /// <summary>
        /// Fields are built here, not in initializers, because pktData needs the size item created
        /// first.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER()
        {
            seqNum = new tMIVOMEX_UINT16();
            size = new tMIVOMEX_UINT16();
            offset = new tMIVOMEX_UINT32();
            // size must exist before this line because the array is given that very item; the 400
            // is the capacity behind the 408-byte native size.
            pktData = new ArrayTypeVariable<tMIVOMEX_UINT8>(400, size);

        }
        #endregion cons
        #region Public funcions

        /// <summary>
        /// seqNum is at 0, size at 2, the 4-byte offset at 4 and the data from 8. size is read
        /// before pktData, so the item the array was built with already holds the new value when
        /// the data is read.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.seqNum.FromNative(ptr, fullNativeSize); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 2;
			this.size.FromNative(intPtr2, fullNativeSize); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 4;
			this.offset.FromNative(intPtr3, fullNativeSize); 

			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 8;
			this.pktData.FromNative(intPtr4, fullNativeSize); 

        }


        public override unsafe void ToNative(IntPtr native)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.seqNum.ToNative(ptr); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 2;
			this.size.ToNative(intPtr2); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 4;
			this.offset.ToNative(intPtr3); 

			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 8;
			this.pktData.ToNative(intPtr4); 

        }

        /// <summary>
        /// 8 header bytes plus 400 one-byte elements gives 8 + 400 = 408, whatever number of bytes
        /// size says are in use.
        /// </summary>
        public override int GetNativeSize()
        {
            return 408;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
			if (! ((SimpleDataItem)this.seqNum).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.size).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.offset).LoadFromStringList(strings, index))
			{
				return false;
			}
			if (! this.pktData.LoadFromStringList(strings, index))
			{
				return false;
			}

			return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {

            ((SimpleDataItem)this.seqNum).SaveToStringList(strings);
            ((SimpleDataItem)this.size).SaveToStringList(strings);
            ((SimpleDataItem)this.offset).SaveToStringList(strings);
			this.pktData.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER rhs = obj as tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER;
            if (rhs == null)
            {
                return false;
            }
            if (! ((SimpleDataItem)this.seqNum).Equals(rhs.seqNum))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.size).Equals(rhs.size))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.offset).Equals(rhs.offset))
			{
				return false;
			}
			if (! this.pktData.Equals(rhs.pktData))
			{
				return false;
			}
   
			return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.seqNum);
            list.Add(this.size);
            list.Add(this.offset);
            list.Add(this.pktData);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			if (! ((SimpleDataItem)this.seqNum).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.size).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.offset).LoadFromBinary(stream))
			{
				return false;
			}
			if (! this.pktData.LoadFromBinary(stream))
			{
				return false;
			}

			return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {

            ((SimpleDataItem)this.seqNum).SaveToBinary(stream);
            ((SimpleDataItem)this.size).SaveToBinary(stream);
            ((SimpleDataItem)this.offset).SaveToBinary(stream);
			this.pktData.SaveToBinary(stream);
        }
        #endregion
    }
}
