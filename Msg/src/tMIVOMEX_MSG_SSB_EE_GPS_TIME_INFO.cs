using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("GNSS GPS Data and Ephemeris Mask", "")]
    public class tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO : BaseDataItem
    {
        #region Members

        [DataItem("Time Valid Flag", "")]
        public tMIVOMEX_UINT8 time_valid_flag = new tMIVOMEX_UINT8();

        [DataItem("GPS Week", "")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();

        [DataItem("GPS Tow", "")]
        public tMIVOMEX_UINT32_S gps_tow = new tMIVOMEX_UINT32_S(10.0);

        [DataItem("EPH Request Mask", "bitfield for each sat")]
        public tMIVOMEX_UINT32 ephemeris_request_mask = new tMIVOMEX_UINT32();

        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO()
        {
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            time_valid_flag.FromNative(native0, fullNativeSize);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 2);
            gps_week.FromNative(native1, fullNativeSize);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 4);
            gps_tow.FromNative(native2, fullNativeSize);

            IntPtr native3 = new IntPtr((byte*)native.ToPointer() + 8);
            ephemeris_request_mask.FromNative(native3, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            time_valid_flag.ToNative(native0);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 2);
            gps_week.ToNative(native1);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 4);
            gps_tow.ToNative(native2);

            IntPtr native3 = new IntPtr((byte*)native.ToPointer() + 8);
            ephemeris_request_mask.ToNative(native3);

        }

        public override Int32 GetNativeSize()
        {
            return 12;
        }

        #endregion
        #region Xml Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!this.time_valid_flag.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.gps_week.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.gps_tow.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.ephemeris_request_mask.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.time_valid_flag.SaveToStringList(strings);

            this.gps_week.SaveToStringList(strings);

            this.gps_tow.SaveToStringList(strings);

            this.ephemeris_request_mask.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO objType = obj as tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO;
            if (objType == null)
            {
                    return false;
            }

            if (!this.time_valid_flag.Equals(objType.time_valid_flag))
            {
                    return false;
            }

            if (!this.gps_week.Equals(objType.gps_week))
            {
                    return false;
            }

            if (!this.gps_tow.Equals(objType.gps_tow))
            {
                    return false;
            }

            if (!this.ephemeris_request_mask.Equals(objType.ephemeris_request_mask))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.time_valid_flag);
            children.Add((BaseDataItem)this.gps_week);
            children.Add((BaseDataItem)this.gps_tow);
            children.Add((BaseDataItem)this.ephemeris_request_mask);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.time_valid_flag.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.gps_week.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.gps_tow.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.ephemeris_request_mask.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.time_valid_flag.SaveToBinary(stream);

            this.gps_week.SaveToBinary(stream);

            this.gps_tow.SaveToBinary(stream);

            this.ephemeris_request_mask.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
