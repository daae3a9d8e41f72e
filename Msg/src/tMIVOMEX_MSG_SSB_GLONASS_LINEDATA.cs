using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#if WPF
#else
#endif

namespace Msg
{
    [DataItem("Set Glonass Raw Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_GLONASS_LINEDATA : BaseDataItem
    {
        #region Members

        [DataItem("LINE_1_1", "")]
        public ArrayType<tMIVOMEX_UINT32> oneLine = new ArrayType<tMIVOMEX_UINT32>(3);
        #endregion
        #region Constructors

        public tMIVOMEX_MSG_SSB_GLONASS_LINEDATA()
        {
        }

        #endregion
        #region Operations

        #region Native Serialization

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            oneLine.FromNative(native0, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr native0 = new IntPtr(native.ToPointer());
            oneLine.ToNative(native0);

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
            if (!this.oneLine.LoadFromStringList(strings, index))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToStringList(IList<String> strings)
        {
            this.oneLine.SaveToStringList(strings);
        }

        #endregion
        #region Comparisons

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_GLONASS_LINEDATA objType = obj as tMIVOMEX_MSG_SSB_GLONASS_LINEDATA;
            if (objType == null)
            {
                    return false;
            }

            if (!this.oneLine.Equals(objType.oneLine))
            {
                    return false;
            }

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add((BaseDataItem)this.oneLine);
            return children;
        }

        #endregion
        #region Binary Serialization

        [return: MarshalAsAttribute(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!this.oneLine.LoadFromBinary(stream))
            {
                    return false;
            }

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.oneLine.SaveToBinary(stream);
        }

        #endregion

        #endregion
    }
}
