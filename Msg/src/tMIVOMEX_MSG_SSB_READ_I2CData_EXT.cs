/*
 * Puts a one-byte nav_system value in front of a nested tMIVOMEX_MSG_SSB_READ_I2CData and hands
 * all of the nested fields to that embedded instance. In native memory nav_system sits at offset 0
 * and the nested struct at offset 4, for 12 bytes in total. In the string and binary forms
 * nav_system comes first and the nested fields follow straight after it.
 */
namespace Msg
{

    [DataItem("READ_I2CDATA_EXT", "")]
    public class tMIVOMEX_MSG_SSB_READ_I2CData_EXT : BaseDataItem
    {
        [DataItem("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Created together with this object; its own methods do all the work for offset, length
        /// and eeType in every conversion below.
        /// </summary>
        public tMIVOMEX_MSG_SSB_READ_I2CData ssbMsg = new tMIVOMEX_MSG_SSB_READ_I2CData();


        public tMIVOMEX_MSG_SSB_READ_I2CData_EXT() {}


        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            System.IntPtr nativenav_system = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)(this.nav_system)).FromNative(nativenav_system, fullNativeSize);
            // The nested struct is read at offset 4, not 1, because it begins with a four-byte
            // field. Bytes 1 to 3 are padding after nav_system.
            System.IntPtr nativessbMsg = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ssbMsg.FromNative(nativessbMsg, fullNativeSize);
        }


        public override unsafe void ToNative(System.IntPtr native)
        {
            System.IntPtr nativenav_system = new System.IntPtr(native.ToPointer());
            ((tMIVOMEX_UINT8)(this.nav_system)).ToNative(nativenav_system);
            System.IntPtr nativessbMsg = new System.IntPtr(((byte*)native.ToPointer()) + 4);
            ssbMsg.ToNative(nativessbMsg);
        }


        /// <summary>
        /// 12 is 4 (nav_system plus three padding bytes) plus the nested type's 8-byte native size.
        /// If the nested size changes, this value must change with it.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }


        public unsafe override bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            if (!(((SimpleDataItem)(this.nav_system)).LoadFromStringList(strings, index)))
            {
                return false;
            }
            // Returns the nested loader's result directly, so it is false if any of the nested
            // fields fails to load.
            return ssbMsg.LoadFromStringList(strings, index);
        }


        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            ((SimpleDataItem)(this.nav_system)).SaveToStringList(strings);
            ssbMsg.SaveToStringList(strings);
        }


        /// <summary>
        /// Compares nav_system first, then leaves the rest to the nested Equals, which returns
        /// false for null.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_READ_I2CData_EXT cobj = obj as tMIVOMEX_MSG_SSB_READ_I2CData_EXT;
            if ((cobj == null))
            {
                return false;
            }
            if (!(((tMIVOMEX_UINT8)(this.nav_system)).Equals(cobj.nav_system)))
            {
                return false;
            }
            return (ssbMsg.Equals(cobj.ssbMsg));
        }


        /// <summary>
        /// The nested message is one entry in this list, so code that walks child items must go
        /// into it to reach offset, length and eeType.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> result = new System.Collections.Generic.List<BaseDataItem>();
            result.Add(this.nav_system);
            result.Add(this.ssbMsg);
            return result;
        }


        /// <summary>
        /// nav_system is read before the nested fields, matching SaveToBinary, which writes it
        /// first.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!(((tMIVOMEX_UINT8)(this.nav_system)).LoadFromBinary(stream)))
            {
                return false;
            }
            return ssbMsg.LoadFromBinary(stream);
        }


        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((tMIVOMEX_UINT8)(this.nav_system)).SaveToBinary(stream);
            ssbMsg.SaveToBinary(stream);
        }
    }
}
