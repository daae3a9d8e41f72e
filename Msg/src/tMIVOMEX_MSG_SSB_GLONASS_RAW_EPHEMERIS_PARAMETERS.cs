using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("Set Glonass Raw Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS : BaseDataItem
    {
        #region Members

        [DataItem("SV_FREQ_NUM", "")]
        public tMIVOMEX_INT8 sv_freq_num = new tMIVOMEX_INT8();

        [DataItem("SV_SLOT_NUM", "")]
        public tMIVOMEX_UINT8 sv_slot_num = new tMIVOMEX_UINT8();

        public ArrayType<tMIVOMEX_MSG_SSB_GLONASS_LINEDATA> line = new ArrayType<tMIVOMEX_MSG_SSB_GLONASS_LINEDATA>(5);
        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS()
        {
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            sv_freq_num.FromNative(native0, fullNativeSize);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 1);
            sv_slot_num.FromNative(native1, fullNativeSize);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 4);
            line.FromNative(native2, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            sv_freq_num.ToNative(native0);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 1);
            sv_slot_num.ToNative(native1);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 4);
            line.ToNative(native2);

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
            if (!this.sv_freq_num.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.sv_slot_num.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.line.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.sv_freq_num.SaveToStringList(strings);

            this.sv_slot_num.SaveToStringList(strings);

            this.line.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS objType = obj as tMIVOMEX_MSG_SSB_GLONASS_RAW_EPHEMERIS_PARAMETERS;
            if (objType == null)
            {
                    return false;
            }

            if (!this.sv_freq_num.Equals(objType.sv_freq_num))
            {
                    return false;
            }

            if (!this.sv_slot_num.Equals(objType.sv_slot_num))
            {
                    return false;
            }

            if (!this.line.Equals(objType.line))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.sv_freq_num);
            children.Add((BaseDataItem)this.sv_slot_num);
            children.Add((BaseDataItem)this.line);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.sv_freq_num.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.sv_slot_num.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.line.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.sv_freq_num.SaveToBinary(stream);

            this.sv_slot_num.SaveToBinary(stream);

            this.line.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
