/*
 * Holds an ephemeris record extended with a time offset and a four-year interval number, and
 * converts it between native memory, string lists and a binary stream. FromNative and ToNative
 * place gloBedata at offset 0, tauGPS at 44 and N4 at 48. The string and binary paths read and
 * write the three fields in that same order and stop at the first failed load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
    /// <summary>
    /// Its 52 native bytes fit inside the 88 bytes reserved by the union in
    /// tSIRF_MSG_SSB_EXTENDED_EPHEMERIS_PA_inner, where it is the member for discriminator 2.
    /// </summary>
    [DataItemAttribute("", "")]
    public class tPER_SV_GLO_B_EPHEMERIS : BaseDataItem
    {
        public tSIRF_MSG_SSB_OS_GLO_EPHEMERIS gloBedata = new tSIRF_MSG_SSB_OS_GLO_EPHEMERIS();

        [DataItemAttribute("", "note: 24 bits. Time difference to GPS system time (s)  Scale Factor: 2 pow(-30)")]
        public tSIRF_INT32 tauGPS = new tSIRF_INT32();

        [DataItemAttribute("", "Four-year interval number startign with 1996   Scale:1")]
        public tSIRF_UINT8 N4 = new tSIRF_UINT8();

        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            gloBedata.FromNative(currentPtr, fullNativeSize);

            // tauGPS starts at 44, so gloBedata's native form must fit in the first 44 bytes.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 44));
            tauGPS.FromNative(currentPtr, fullNativeSize);

            // N4 is one byte at 48; bytes 49 to 51 are padding counted in GetNativeSize.
            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 48));
            N4.FromNative(currentPtr, fullNativeSize);

        }

        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr currentPtr = new IntPtr(native.ToPointer());
            gloBedata.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 44));
            tauGPS.ToNative(currentPtr);

            currentPtr = new IntPtr((void*)((IntPtr)native.ToPointer() + 48));
            N4.ToNative(currentPtr);

        }

        public override int GetNativeSize()
        {
            // 48 plus N4's single byte plus 3 padding bytes.
            return 52;
        }

        /// <summary>
        /// Returns false at the first field that fails; fields loaded earlier keep their new
        /// values.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!gloBedata.LoadFromStringList(strings, index))
                return false;
            if (!tauGPS.LoadFromStringList(strings, index))
                return false;
            if (!N4.LoadFromStringList(strings, index))
                return false;
            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            gloBedata.SaveToStringList(strings);
            tauGPS.SaveToStringList(strings);
            N4.SaveToStringList(strings);
        }

        /// <summary>
        /// Equal only when the other object is this class and all three fields compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            tPER_SV_GLO_B_EPHEMERIS item = obj as tPER_SV_GLO_B_EPHEMERIS;
            if (item == null)
                return false;

            return gloBedata.Equals(item.gloBedata)
             && tauGPS.Equals(item.tauGPS)
             && N4.Equals(item.N4);
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(gloBedata);
            res.Add(tauGPS);
            res.Add(N4);

            return res;
        }

    
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!gloBedata.LoadFromBinary(stream))
                return false;
            if (!tauGPS.LoadFromBinary(stream))
                return false;
            if (!N4.LoadFromBinary(stream))
                return false;
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            gloBedata.SaveToBinary(stream);
            tauGPS.SaveToBinary(stream);
            N4.SaveToBinary(stream);
        }
    }
}
