using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("GNSS GPS Data and Ephemeris Mask", "")]
    public class tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO_EXT : BaseDataItem
    {
        #region Members

        [DataItem("Nav System", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();

        public tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO ssbMsg = new tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO();

        [DataItem("Reserved", "")]
        public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO_EXT()
        {
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            nav_system.FromNative(native0, fullNativeSize);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.FromNative(native1, fullNativeSize);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 16);
            reserved.FromNative(native2, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            nav_system.ToNative(native0);

            IntPtr native1 = new IntPtr((byte*)native.ToPointer() + 4);
            ssbMsg.ToNative(native1);

            IntPtr native2 = new IntPtr((byte*)native.ToPointer() + 16);
            reserved.ToNative(native2);

        }

        public override Int32 GetNativeSize()
        {
            return 20;
        }

        #endregion
        #region Xml Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            if (!this.nav_system.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.ssbMsg.LoadFromStringList(strings, index))
            {
                    return false;
            }

            if (!this.reserved.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.nav_system.SaveToStringList(strings);

            this.ssbMsg.SaveToStringList(strings);

            this.reserved.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO_EXT objType = obj as tMIVOMEX_MSG_SSB_EE_GPS_TIME_INFO_EXT;
            if (objType == null)
            {
                    return false;
            }

            if (!this.nav_system.Equals(objType.nav_system))
            {
                    return false;
            }

            if (!this.ssbMsg.Equals(objType.ssbMsg))
            {
                    return false;
            }

            if (!this.reserved.Equals(objType.reserved))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.nav_system);
            children.Add((BaseDataItem)this.ssbMsg);
            children.Add((BaseDataItem)this.reserved);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.nav_system.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.ssbMsg.LoadFromBinary(stream))
            {
                    return false;
            }

            if (!this.reserved.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.nav_system.SaveToBinary(stream);

            this.ssbMsg.SaveToBinary(stream);

            this.reserved.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
