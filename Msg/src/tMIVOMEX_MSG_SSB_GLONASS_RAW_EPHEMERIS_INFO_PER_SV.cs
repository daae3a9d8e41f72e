using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("Set Glonass Raw Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV : BaseDataItem
    {
        #region Members

        public tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS eph_data = new tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS();
        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV()
        {
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            eph_data.FromNative(native0, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            eph_data.ToNative(native0);

        }

        public override Int32 GetNativeSize()
        {
            return 64;
        }

        #endregion
        #region Xml Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!this.eph_data.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.eph_data.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV objType = obj as tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV;
            if (objType == null)
            {
                    return false;
            }

            if (!this.eph_data.Equals(objType.eph_data))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.eph_data);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.eph_data.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.eph_data.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
