/*
 * Holds a message made of a satellite count, a reserved byte and an array of up to 14
 * per-satellite ephemeris entries, and converts it between a fixed 676-byte native buffer, a
 * string list and a binary stream, besides equality and child enumeration. Every method handles
 * the three fields in the same order and passes each step to the field's own method, so that order
 * must stay identical across them.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    [DataItem("Set Glonass XYZ Ephemeris", "")]
    public class tSIRF_MSG_SSB_SET_GLO_XYZ_EPH : BaseDataItem
    {
        [DataItem("NUM_SVS", "Number of satellites")]
        public tSIRF_UINT8 num_sv;
        [DataItem("Reserved1", "")]
        public tSIRF_UINT8 reserved1;
        [DataItem("", "Room for 24... maybe change to 14?")]
        public ArrayTypeVariable<tSIRF_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV> sv_eph_prm;
        public tSIRF_MSG_SSB_SET_GLO_XYZ_EPH()
        {
            num_sv = new tSIRF_UINT8();
            reserved1 = new tSIRF_UINT8();
            // The array gets capacity 14 and the same num_sv instance created above, so num_sv
            // must be constructed first; otherwise the array would receive null.
            sv_eph_prm = new ArrayTypeVariable<tSIRF_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV>(14, num_sv);  
        }
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
             IntPtr cur = new IntPtr(native.ToPointer());
            num_sv.FromNative(cur, fullNativeSize);
            // Offsets are taken from the base pointer, not from cur, so each field has a fixed
            // position: num_sv at 0, reserved1 at 1 and sv_eph_prm at 4, while offsets 2 and 3 are
            // neither read nor written.
            cur= new IntPtr((byte*)native.ToPointer() + 1);
            reserved1.FromNative(cur, fullNativeSize);
            cur= new IntPtr((byte*)native.ToPointer() + 4);
            sv_eph_prm.FromNative(cur, fullNativeSize);
        }
        public override unsafe void ToNative(IntPtr native)
        {
             IntPtr cur = new IntPtr(native.ToPointer());
            num_sv.ToNative(cur);
            cur= new IntPtr((byte*)native.ToPointer() + 1);
            reserved1.ToNative(cur);
            cur= new IntPtr((byte*)native.ToPointer() + 4);
            sv_eph_prm.ToNative(cur);
        }
        public override int GetNativeSize()
        {
            // Fixed whatever num_sv holds; the array starts at offset 4, so 672 of the 676 bytes
            // lie from its start onward.
            return 676;
        }
        /// <summary>
        /// Each field reads from the shared index in field order; the first false stops the load,
        /// so earlier fields keep what they loaded and later ones are not touched.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!num_sv.LoadFromStringList(strings, index))
                return false;
            if (!reserved1.LoadFromStringList(strings, index))
                return false;
            if (!sv_eph_prm.LoadFromStringList(strings, index))
                return false;
            return true;
        }
        public override void SaveToStringList(IList<string> strings)
        {
            num_sv.SaveToStringList(strings);
            reserved1.SaveToStringList(strings);
            sv_eph_prm.SaveToStringList(strings);
        }
        public override bool Equals(object obj)
        {
            // Null or another type gives false; otherwise all three fields must match, the
            // reserved byte included.
            tSIRF_MSG_SSB_SET_GLO_XYZ_EPH other = obj as tSIRF_MSG_SSB_SET_GLO_XYZ_EPH;
            if (other == null)
                return false;
            if (!num_sv.Equals(other.num_sv))
                return false;
            if (!reserved1.Equals(other.reserved1))
                return false;
            if (!sv_eph_prm.Equals(other.sv_eph_prm))
                return false;
            return true;
        }
        public override IList<BaseDataItem> GetChildItems()
        {
            // Builds a new list on each call, in field order.
            IList<BaseDataItem> ret = new List<BaseDataItem>();
            ret.Add(num_sv);
            ret.Add(reserved1);
            ret.Add(sv_eph_prm);
            return ret;
        }
        public override bool LoadFromBinary(Msg.BinaryReaderWriter stream)
        {
            // The stream is read in sequence with no offsets, unlike FromNative, so this order
            // must mirror SaveToBinary.
            if (!num_sv.LoadFromBinary(stream))
                return false;
            if (!reserved1.LoadFromBinary(stream))
                return false;
            if (!sv_eph_prm.LoadFromBinary(stream))
                return false;
            return true;
        }
        public override void SaveToBinary(Msg.BinaryReaderWriter stream)
        {
            num_sv.SaveToBinary(stream);
            reserved1.SaveToBinary(stream);
            sv_eph_prm.SaveToBinary(stream);
        }
    }
}
