/*
 * Holds a software version reply made of two count bytes followed by two byte arrays of up to 80
 * entries each, and converts it between a fixed 162-byte native buffer, a string list and a binary
 * stream, besides equality and child enumeration. Each array is tied to its own count field when
 * constructed. All methods handle the four fields in one order, with both counts first and then
 * both strings, and pass each step to the field itself. Loads stop at the first field that fails.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("Software Version String (Response to Poll)", "")]
    public class tSIRF_MSG_SSB_SW_VERSION : BaseDataItem
    {
        [DataItem("", "Number of characters in SiRF Version ID")]
        public tSIRF_UINT8 sirf_ver_bytes;
        [DataItem("", "Number of characters in Customer Version ID")]
        public tSIRF_UINT8 cust_ver_bytes;
        [DataItem("", "SiRF Software Version ID")]
        public ArrayTypeVariable<tSIRF_UINT8> sirf_ver_str;
        [DataItem("", "Customer Software Version ID")]
        public ArrayTypeVariable<tSIRF_UINT8> cust_ver_str;
        public tSIRF_MSG_SSB_SW_VERSION()
        {
            sirf_ver_bytes = new tSIRF_UINT8();
            cust_ver_bytes = new tSIRF_UINT8();
            // Each array takes capacity 80 and the count object created just above it:
            // sirf_ver_str is paired with sirf_ver_bytes and cust_ver_str with cust_ver_bytes, so
            // both counts must exist before these lines run.
            sirf_ver_str = new ArrayTypeVariable<tSIRF_UINT8>(80, sirf_ver_bytes);
            cust_ver_str = new ArrayTypeVariable<tSIRF_UINT8>(80, cust_ver_bytes);
        }
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
             IntPtr cur = new IntPtr(native.ToPointer());
            sirf_ver_bytes.FromNative(cur, fullNativeSize);
            // Positions come from the base pointer: the counts sit at 0 and 1, sirf_ver_str at 2
            // and cust_ver_str at 82, because the first array takes 80 bytes from offset 2 (2 + 80
            // = 82).
            cur= new IntPtr((byte*)native.ToPointer() + 1);
            cust_ver_bytes.FromNative(cur, fullNativeSize);
            cur= new IntPtr((byte*)native.ToPointer() + 2);
            sirf_ver_str.FromNative(cur, fullNativeSize);
            cur= new IntPtr((byte*)native.ToPointer() + 82);
            cust_ver_str.FromNative(cur, fullNativeSize);
        }
        public override unsafe void ToNative(IntPtr native)
        {
             IntPtr cur = new IntPtr(native.ToPointer());
            sirf_ver_bytes.ToNative(cur);
            cur= new IntPtr((byte*)native.ToPointer() + 1);
            cust_ver_bytes.ToNative(cur);
            cur= new IntPtr((byte*)native.ToPointer() + 2);
            // These offsets match FromNative exactly; changing them on one side only would move
            // the customer string away from where it is read back.
            sirf_ver_str.ToNative(cur);
            cur= new IntPtr((byte*)native.ToPointer() + 82);
            cust_ver_str.ToNative(cur);
        }
        public override int GetNativeSize()
        {
            // Equals 2 count bytes plus 80 plus 80, the full capacity of both arrays, whatever the
            // actual string lengths.
            return 162;
        }
        /// <summary>
        /// The index pointer is shared and handed to each field in turn, so the string list must
        /// hold both counts before both version strings; a false from any field ends the load and
        /// leaves the remaining fields unloaded.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!sirf_ver_bytes.LoadFromStringList(strings, index))
                return false;
            if (!cust_ver_bytes.LoadFromStringList(strings, index))
                return false;
            if (!sirf_ver_str.LoadFromStringList(strings, index))
                return false;
            if (!cust_ver_str.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            sirf_ver_bytes.SaveToStringList(strings);
            cust_ver_bytes.SaveToStringList(strings);
            sirf_ver_str.SaveToStringList(strings);
            cust_ver_str.SaveToStringList(strings);
        }
        public override bool Equals(object obj)
        {
            // Null or another type gives false; otherwise both counts and both strings must match,
            // checked in field order.
            tSIRF_MSG_SSB_SW_VERSION other = obj as tSIRF_MSG_SSB_SW_VERSION;
            if (other == null)
                return false;
            if (!sirf_ver_bytes.Equals(other.sirf_ver_bytes))
                return false;
            if (!cust_ver_bytes.Equals(other.cust_ver_bytes))
                return false;
            if (!sirf_ver_str.Equals(other.sirf_ver_str))
                return false;
            if (!cust_ver_str.Equals(other.cust_ver_str))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            // Keeps the same order as every other method, so a consumer walking the children meets
            // both counts before both strings.
            IList<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(sirf_ver_bytes);
            ret.Add(cust_ver_bytes);
            ret.Add(sirf_ver_str);
            ret.Add(cust_ver_str);
            return ret;
        }
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            // The stream is read in sequence with no offsets, so this order must stay the same as
            // in SaveToBinary.
            if (!sirf_ver_bytes.LoadFromBinary(stream))
                return false;
            if (!cust_ver_bytes.LoadFromBinary(stream))
                return false;
            if (!sirf_ver_str.LoadFromBinary(stream))
                return false;
            if (!cust_ver_str.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            sirf_ver_bytes.SaveToBinary(stream);
            cust_ver_bytes.SaveToBinary(stream);
            sirf_ver_str.SaveToBinary(stream);
            cust_ver_str.SaveToBinary(stream);
        }
    }
}
