/*
 * Describes a per-satellite ephemeris set: a header with navigation system, satellite count, week
 * and SV ID mask, followed by 32 fixed per-satellite records. Each record pairs a type byte and a
 * validity flag with a union. The union's active member is chosen by the flag's value, because the
 * record hands that same flag object to the union as its selector. Native conversions use fixed
 * offsets and sizes, 92 bytes per record and 2952 in total. String-list and binary conversions
 * visit the fields in declaration order and stop at the first failed child.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Holds three ephemeris layouts for one 88-byte native slot; GetActiveItem picks the one that
    /// the selector value names.
    /// </summary>
    [DataItem("", "")]
    public class tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT_inner : BaseUnionType
    {
        public tPER_SV_EPHEMERIS_CGEE compCgeeEphem = new tPER_SV_EPHEMERIS_CGEE();
        public tPER_SV_EPHEMERIS compEphem = new tPER_SV_EPHEMERIS();
        public tMIVOMEX_MSG_SSB_EXTENDED_EPHEMERIS ephDataSEA = new tMIVOMEX_MSG_SSB_EXTENDED_EPHEMERIS();

        public tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT_inner(SimpleDataItem typeProvider): base(typeProvider)
        {
            // Starts the selector at 0, the first allowed value, which GetActiveItem maps to
            // compCgeeEphem.
            typeProvider.FromDouble(0);
        }
        public override BaseDataItem GetActiveItem()
        {

            // Values 0, 1 and 2 select compCgeeEphem, compEphem and ephDataSEA. Any other value,
            // for example a 3 loaded from input, throws InvalidOperationException instead of
            // falling back to a default.
            switch (TypeValue)
            {
                case 0:
                    return compCgeeEphem;
                case 1:
                    return compEphem;
                case 2:
                    return ephDataSEA;
                default:
                    throw new System.InvalidOperationException("Unexpected union TypeValue " + TypeValue.ToString());
            }
        }

        public override int GetNativeSize()
        {
            return 88;
        }

        /// <summary>
        /// Lists the same three selector values that GetActiveItem accepts, so the two must be kept
        /// in step.
        /// </summary>
        public override int[] GetAllowedTypeValues()
        {
            int[] result = { 0,1,2};
            return result;
        }
    }
    /// <summary>
    /// One satellite's record: a signed type byte, the validity flag, and the 88-byte union that
    /// the flag selects into.
    /// </summary>
    [DataItem("", "")]
    public class tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT : BaseDataItem
    {
        public tMIVOMEX_INT8 type;
        [DataItem("", "Ephemeris parameter validity flag")]
        public tMIVOMEX_UINT8 eph_flag;

        public tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT_inner data;

        public tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT()
        {
            type = new tMIVOMEX_INT8();
            // The flag is created once and given to both eph_flag and the union, so loading
            // eph_flag also changes which union member is active. Assigning a new object to
            // eph_flag later would leave the union still reading the old one.
            tMIVOMEX_UINT8 flag = new tMIVOMEX_UINT8();
            eph_flag = flag;
            data = new tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT_inner(flag);
        }

        /// <summary>
        /// Offsets are type at 0 and eph_flag at 1, with bytes 2 and 3 left untouched, and the
        /// union starting at 4; 4 + 88 gives the 92 returned by GetNativeSize.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            type.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            eph_flag.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 1), fullNativeSize);
            data.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 4), fullNativeSize);
        }

        public override unsafe void ToNative(IntPtr native)
        {
            type.ToNative(new IntPtr(native.ToPointer()));
            eph_flag.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 1));
            data.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 4));
        }

        public override Int32 GetNativeSize()
        {
            return 92;
        }


        public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
        {
            if (type.LoadFromStringList(strings, ref index) == false) 
                return false;
            // eph_flag is loaded before data, so the union's selector already holds the new value
            // when data is read.
            if (eph_flag.LoadFromStringList(strings, ref index) == false) 
                return false;
            if (data.LoadFromStringList(strings, ref index) == false) 
                return false;

            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            type.SaveToStringList(strings);
            eph_flag.SaveToStringList(strings);
            data.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT inst = obj as tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT;
            if (inst == null)
                return false;
            if (type.Equals(inst.type) == false)
                return false;
            if (eph_flag.Equals(inst.eph_flag) == false)
                return false;
            if (data.Equals(inst.data) == false)
                return false;

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // The child order matches the load and save order: type, then eph_flag, then data.
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(type);
            children.Add(eph_flag);
            children.Add(data);
            return children;
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (type.LoadFromBinary(stream) == false)
                return false;
            // Uses the same order as the string load, because the flag must be read before the
            // union it selects.
            if (eph_flag.LoadFromBinary(stream) == false) 
                return false;
            if (data.LoadFromBinary(stream) == false) 
                return false;

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            type.SaveToBinary(stream);
            eph_flag.SaveToBinary(stream);
            data.SaveToBinary(stream);
        }
    }
    [DataItem("SET_EPH_CLK_EXT_EPH_CGEE", "")]
    public class tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT : BaseDataItem
    {
        [DataItem("NAV_SYS", "")]
        public tMIVOMEX_UINT8 nav_system = new tMIVOMEX_UINT8();
        /// <summary>
        /// Each display label belongs to the field directly below it.
        /// </summary>
        [DataItem("NUM_SVS", "Number of satellites")]
        public tMIVOMEX_UINT8 num_sv = new tMIVOMEX_UINT8();
        [DataItem("Week", "")]
        public tMIVOMEX_UINT16 week = new tMIVOMEX_UINT16();
        [DataItem("SVID Mask", "")]
        public tMIVOMEX_UINT32 svid_mask = new tMIVOMEX_UINT32();
        /// <summary>
        /// The array always has 32 records, whatever num_sv holds; nothing in this class ties
        /// num_sv or svid_mask to the array length.
        /// </summary>
        public ArrayType<tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT> sv_eph_prm_ext = new ArrayType<tMIVOMEX_MSG_SSB_EPHEMERIS_INFO_PER_SV_EXT>(32);

        /// <summary>
        /// The header is laid out as nav_system at 0, num_sv at 1, week at 2 to 3 and svid_mask at
        /// 4 to 7, with the records following from 8.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            nav_system.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            num_sv.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 1), fullNativeSize);
            week.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 2), fullNativeSize);
            svid_mask.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 4), fullNativeSize);
            sv_eph_prm_ext.FromNative(new IntPtr(((Byte*)native.ToPointer()) + 8), fullNativeSize);
        }

        /// <summary>
        /// Writes at the same offsets that FromNative reads, so layout changes must be made in both
        /// methods and in GetNativeSize.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            nav_system.ToNative(new IntPtr(native.ToPointer()));
            num_sv.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 1));
            week.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 2));
            svid_mask.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 4));
            sv_eph_prm_ext.ToNative(new IntPtr(((Byte*)native.ToPointer()) + 8));
        }

        public override Int32 GetNativeSize()
        {
            // The total is 8 header bytes plus 32 records of 92 bytes: 8 + 32 × 92 = 8 + 2944 =
            // 2952.
            return 2952;
        }


        /// <summary>
        /// Stops at the first child that fails and returns false, with the fields before it already
        /// replaced.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref Int32 index)
        {
            if (nav_system.LoadFromStringList(strings, ref index) == false)
                return false;
            if (num_sv.LoadFromStringList(strings, ref index) == false)
                return false;
            if (week.LoadFromStringList(strings, ref index) == false)
                return false;
            if (svid_mask.LoadFromStringList(strings, ref index) == false)
                return false;
            if (sv_eph_prm_ext.LoadFromStringList(strings, ref index) == false)
                return false;

            return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {
            nav_system.SaveToStringList(strings);
            num_sv.SaveToStringList(strings);
            week.SaveToStringList(strings);
            svid_mask.SaveToStringList(strings);
            sv_eph_prm_ext.SaveToStringList(strings);
        }

        public override bool Equals(object obj)
        {
            // Compares the header fields first and then the whole array, returning false at the
            // first difference, or for null or another type.
            tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT inst = obj as tMIVOMEX_MSG_SSB_SET_EPH_CLK_EXT;
            if (inst == null)
                return false;
            if (nav_system.Equals(inst.nav_system) == false)
                return false;
            if (num_sv.Equals(inst.num_sv) == false)
                return false;
            if (week.Equals(inst.week) == false)
                return false;
            if (svid_mask.Equals(inst.svid_mask) == false)
                return false;
            if (sv_eph_prm_ext.Equals(inst.sv_eph_prm_ext) == false)
                return false;

            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> children = new List<BaseDataItem>();
            children.Add(nav_system);
            children.Add(num_sv);
            children.Add(week);
            children.Add(svid_mask);
            children.Add(sv_eph_prm_ext);
            return children;
        }

        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (nav_system.LoadFromBinary(stream) == false)
                return false;
            if (num_sv.LoadFromBinary(stream) == false)
                return false;
            if (week.LoadFromBinary(stream) == false)
                return false;
            if (svid_mask.LoadFromBinary(stream) == false)
                return false;
            if (sv_eph_prm_ext.LoadFromBinary(stream) == false)
                return false;

            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            nav_system.SaveToBinary(stream);
            num_sv.SaveToBinary(stream);
            week.SaveToBinary(stream);
            svid_mask.SaveToBinary(stream);
            sv_eph_prm_ext.SaveToBinary(stream);
        }
    }
}
