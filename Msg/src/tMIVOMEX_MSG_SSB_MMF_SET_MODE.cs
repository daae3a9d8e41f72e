/*
 * Wraps a single 32-bit mode word for the map-matching set-mode message and moves it between a
 * 4-byte native block, a string list and a binary stream.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("SSB_MMF_SET_MODE", "")]
    public class tMIVOMEX_MSG_SSB_MMF_SET_MODE : BaseDataItem
    {
        /// <summary>
        /// Per the description, bit 0 set enables map matching: a mode of 1, or 5 (binary 101), has
        /// bit 0 set, while 0 or 4 does not.
        /// </summary>
        [DataItem("Mode", "Bit  0 = 1: Enable map matching")]
        public tMIVOMEX_UINT32 mode = new tMIVOMEX_UINT32();

        #region Public funcions

        /// <summary>
        /// The word sits at offset 0 and fills all 4 bytes that GetNativeSize reports.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.mode.FromNative(ptr, fullNativeSize); 

        }


        public override unsafe void ToNative(IntPtr native)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.mode.ToNative(ptr); 

        }

        public override int GetNativeSize()
        {
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
			if (! ((SimpleDataItem)this.mode).LoadFromStringList(strings, index))
			{
				return false;
			}
 
			return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {

            ((SimpleDataItem)this.mode).SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_MMF_SET_MODE rhs = obj as tMIVOMEX_MSG_SSB_MMF_SET_MODE;
            if (rhs == null)
            {
                return false;
            }
            if (! ((SimpleDataItem)this.mode).Equals(rhs.mode))
			{
				return false;
			}
   
			return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.mode);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			if (! ((SimpleDataItem)this.mode).LoadFromBinary(stream))
			{
				return false;
			}

			return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {

            ((SimpleDataItem)this.mode).SaveToBinary(stream);
        }
        #endregion
    }
}
