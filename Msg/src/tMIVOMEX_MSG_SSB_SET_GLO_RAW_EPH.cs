using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("Set Glonass Raw Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH : BaseDataItem
    {
        #region Members

        [DataItem("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv;

        [DataItem("", "Room for 24... maybe change to 14?")]
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV> sv_eph_prm;
        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH()
        {
            this.num_sv = new tMIVOMEX_UINT8();

            this.sv_eph_prm = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_INFO_PER_SV>(14, this.num_sv);
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            num_sv.FromNative(native0, fullNativeSize);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 4);
            sv_eph_prm.FromNative(native1, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            num_sv.ToNative(native0);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 4);
            sv_eph_prm.ToNative(native1);

        }

        public override Int32 GetNativeSize()
        {
            return 900;
        }

        #endregion
        #region Xml Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!this.num_sv.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.sv_eph_prm.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.num_sv.SaveToStringList(strings);

            this.sv_eph_prm.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH objType = obj as tMIVOMEX_MSG_SSB_SET_GLO_RAW_EPH;
            if (objType == null)
            {
                    return false;
            }

            if (!this.num_sv.Equals(objType.num_sv))
            {
                    return false;
            }

            if (!this.sv_eph_prm.Equals(objType.sv_eph_prm))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.num_sv);
            children.Add((BaseDataItem)this.sv_eph_prm);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.num_sv.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.sv_eph_prm.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.num_sv.SaveToBinary(stream);

            this.sv_eph_prm.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
