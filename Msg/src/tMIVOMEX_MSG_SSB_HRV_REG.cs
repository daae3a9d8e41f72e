/*
 * Carries a harvesting registration as two 16-bit technology sets, the first for GNSS and the
 * second for non-GNSS per their descriptions. It converts them to and from a 4-byte native block,
 * a string list and a binary stream, always first set then second, and compares them field by
 * field.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Harvesting Registration", "")]
    public class tMIVOMEX_MSG_SSB_HRV_REG : BaseDataItem
    {
        [DataItem("LocTechSet1", "gnss technologies")]
        public tMIVOMEX_UINT16 locTechSet1 = new tMIVOMEX_UINT16();
        [DataItem("LocTechSet2", "non-gnss technologies")]
        public tMIVOMEX_UINT16 locTechSet2 = new tMIVOMEX_UINT16();

        #region Public funcions

        /// <summary>
        /// locTechSet1 occupies bytes 0–1 and locTechSet2 bytes 2–3, which adds up to the 4
        /// returned by GetNativeSize.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.locTechSet1.FromNative(ptr, fullNativeSize); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 2;
			this.locTechSet2.FromNative(intPtr2, fullNativeSize); 

        }


        /// <summary>
        /// Mirrors FromNative's offsets; changing one without the other would place the second set
        /// at a different position from where it is read back.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.locTechSet1.ToNative(ptr); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 2;
			this.locTechSet2.ToNative(intPtr2); 

        }

        public override int GetNativeSize()
        {
            return 4;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
			if (! ((SimpleDataItem)this.locTechSet1).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.locTechSet2).LoadFromStringList(strings, index))
			{
				return false;
			}
 
			return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {

            ((SimpleDataItem)this.locTechSet1).SaveToStringList(strings);
            ((SimpleDataItem)this.locTechSet2).SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_HRV_REG rhs = obj as tMIVOMEX_MSG_SSB_HRV_REG;
            if (rhs == null)
            {
                return false;
            }
            if (! ((SimpleDataItem)this.locTechSet1).Equals(rhs.locTechSet1))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.locTechSet2).Equals(rhs.locTechSet2))
			{
				return false;
			}
   
			return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.locTechSet1);
            list.Add(this.locTechSet2);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			if (! ((SimpleDataItem)this.locTechSet1).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.locTechSet2).LoadFromBinary(stream))
			{
				return false;
			}

			return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {

            ((SimpleDataItem)this.locTechSet1).SaveToBinary(stream);
            ((SimpleDataItem)this.locTechSet2).SaveToBinary(stream);
        }
        #endregion
    }
}
