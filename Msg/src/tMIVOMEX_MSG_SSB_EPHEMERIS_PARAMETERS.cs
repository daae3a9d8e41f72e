/*
 * Converts one satellite ephemeris and clock correction record between four forms: a fixed 68-byte
 * native block, an ordered list of strings, a binary stream, and a list of child items. Each of
 * the 24 fields is its own data item object, and every method walks them in the same declared
 * order, leaving the per-field conversion to the field itself. FromNative and ToNative place each
 * field at a hard-coded byte offset. The string and binary paths rely only on call order, so that
 * order must stay identical in every method for a saved record to load back into the same fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// The record tag has a name and an empty description, while each field below carries its own
    /// name and description tag.
    /// </summary>
    [DataItem("Set_SatEphAndClock_Corrections", "")]
    public class tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS : BaseDataItem
    {
        /// <summary>
        /// sv_prn_num, ura_ind and iode sit at native offsets 0, 1 and 2. Nothing here reads or
        /// writes offset 3, so c_rs starts at 4.
        /// </summary>
        [DataItem("SV_PRN_NUM", "Satellite PRN number")]
        public tMIVOMEX_UINT8 sv_prn_num = new tMIVOMEX_UINT8();
        [DataItem("URA_IND", "User range accuracy index")]
        public tMIVOMEX_UINT8 ura_ind = new tMIVOMEX_UINT8();
        [DataItem("IODE", "Issue of data ephemeris")]
        public tMIVOMEX_UINT8 iode = new tMIVOMEX_UINT8();
        [DataItem("C_RS", "Amplitude of the sine harmonic correction term to the orbit radius")]
        public tMIVOMEX_INT16 c_rs = new tMIVOMEX_INT16();
        [DataItem("DELTA_N", "Mean motion difference from the computed value Scale Factor: 2 pow(-43)")]
        public tMIVOMEX_INT16 delta_n = new tMIVOMEX_INT16();
        [DataItem("M0", "Mean anomaly at the reference time Scale Factor: 2 pow(-31)")]
        public tMIVOMEX_INT32 m0 = new tMIVOMEX_INT32();
        /// <summary>
        /// c_uc sits at offset 12 and the next field starts at 16, so offsets 14 and 15 are skipped
        /// in the native block.
        /// </summary>
        [DataItem("C_UC", "Amplitude of the cosine harmonic correction term to the argument of latitude")]
        public tMIVOMEX_INT16 c_uc = new tMIVOMEX_INT16();
        /// <summary>
        /// Unlike most orbit terms here, this is an unsigned type, so the raw value cannot be
        /// negative.
        /// </summary>
        [DataItem("ECCENTRICITY", "Scale Factor: 2 pow(-33) Units: N/A")]
        public tMIVOMEX_UINT32 eccentricity = new tMIVOMEX_UINT32();
        [DataItem("C_US", "Amplitude of the sine harmonic correction term to the argument of latitude")]
        public tMIVOMEX_INT16 c_us = new tMIVOMEX_INT16();
        [DataItem("A_SQRT", "Square root of the semi-major axis Scale Factor: 2 pow(-19)")]
        public tMIVOMEX_UINT32 a_sqrt = new tMIVOMEX_UINT32();
        /// <summary>
        /// This holds the raw count, not seconds. With the 2^4 factor in the description, a raw 225
        /// stands for 225 × 16 = 3600 seconds. toc below uses the same factor.
        /// </summary>
        [DataItem("TOE", "Ephemeris reference time.Scale Factor: 2 pow(4) Units: seconds")]
        public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();
        [DataItem("C_IC", "Amplitude of the cosine harmonic correction term to the angle of inclination")]
        public tMIVOMEX_INT16 c_ic = new tMIVOMEX_INT16();
        [DataItem("OMEGA_0", "Longitude of ascending node of orbit plane at weekly epoch")]
        public tMIVOMEX_INT32 omega_0 = new tMIVOMEX_INT32();
        [DataItem("C_IS", "Amplitude of the sine harmonic correction term to the angle of inclination")]
        public tMIVOMEX_INT16 c_is = new tMIVOMEX_INT16();
        /// <summary>
        /// The code name is i0 while the tag reads ANGLE_INCLINATION, and renaming one does not
        /// change the other.
        /// </summary>
        [DataItem("ANGLE_INCLINATION", "Inclination angle at reference time.Scale Factor: 2 pow(-31)")]
        public tMIVOMEX_INT32 i0 = new tMIVOMEX_INT32();
        [DataItem("C_RC", "Amplitude of the cosine harmonic correction term to the orbit radius")]
        public tMIVOMEX_INT16 c_rc = new tMIVOMEX_INT16();
        [DataItem("OMEGA", "Argument of perigee Scale Factor: 2 pow(-31) Units: semi-circles")]
        public tMIVOMEX_INT32 omega = new tMIVOMEX_INT32();
        [DataItem("OMEGADOT", "Rate of right ascension Scale Factor: 2 pow(-43) Units: semi-circles/sec")]
        public tMIVOMEX_INT32 omegadot = new tMIVOMEX_INT32();
        /// <summary>
        /// idot is placed at offset 56, directly followed by toc at 58, with no gap between them.
        /// </summary>
        [DataItem("IDOT", "Rate of inclination angle Scale Factor: 2 pow(-43) Units: semi-circles/sec")]
        public tMIVOMEX_INT16 idot = new tMIVOMEX_INT16();
        [DataItem("TOC", "Clock data reference time Scale Factor: 2 pow(4) Units: seconds")]
        public tMIVOMEX_UINT16 toc = new tMIVOMEX_UINT16();
        /// <summary>
        /// Only t_gd and af2 receive a scale factor at construction. Every other field documented
        /// with a scale factor is built with no argument here. The factor is computed in double and
        /// narrowed to float, so 2^-31 is about 4.66e-10, the size of one raw step per the
        /// description.
        /// </summary>
        [DataItem("T_GD", "L1 and L2 correction term Scale Factor: 2 pow(-31) Units: seconds")]
        public tMIVOMEX_INT8_S t_gd = new tMIVOMEX_INT8_S((float) (Math.Pow((double) 2, -31) ) );
        /// <summary>
        /// 2^-55 is about 2.8e-17. As an exact power of two well inside float's range, it survives
        /// the narrowing cast without rounding.
        /// </summary>
        [DataItem("AF2", "Apparent satellite clock correction Scale Factor: 2 pow(-55) Units: sec/sec2")]
        public tMIVOMEX_INT8_S af2 = new tMIVOMEX_INT8_S((float) (Math.Pow((double) 2, -55) ) );
        [DataItem("AF1", "Apparent satellite clock correction. Scale Factor: 2 pow(-43) Units: sec/sec1")]
        public tMIVOMEX_INT16 af1 = new tMIVOMEX_INT16();
        /// <summary>
        /// af0 is the last field, at offset 64. The record therefore ends at 68, the value
        /// GetNativeSize reports.
        /// </summary>
        [DataItem("AF0", "Apparent satellite clock correction. Scale Factor: 2 pow(-31) Units: seconds")]
        public tMIVOMEX_INT32 af0 = new tMIVOMEX_INT32();

        /// <summary>
        /// Every field is already created by its initializer, so a new record never has null
        /// children, and every method below can call into them without checks.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS()
        {
        }

        /// <summary>
        /// Fills each field from its fixed offset within the native block at native. fullNativeSize
        /// is passed unchanged to every field and is not checked against 68 here, so the caller
        /// must supply a block at least GetNativeSize bytes long.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // The first field reads from the block start itself. Every later call adds its byte
            // offset to the same base pointer rather than chaining from the previous field.
            sv_prn_num.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
            ura_ind.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 1), fullNativeSize);
            iode.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 2), fullNativeSize);
            // These offsets must match the native layout exactly. Reordering a field, or changing
            // its type to a wider one, means updating this method, ToNative and GetNativeSize
            // together.
            c_rs.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 4), fullNativeSize);
            delta_n.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 6), fullNativeSize);
            m0.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 8), fullNativeSize);
            c_uc.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 12), fullNativeSize);
            eccentricity.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 16), fullNativeSize);
            c_us.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 20), fullNativeSize);
            a_sqrt.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 24), fullNativeSize);
            toe.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 28), fullNativeSize);
            c_ic.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 30), fullNativeSize);
            omega_0.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 32), fullNativeSize);
            c_is.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 36), fullNativeSize);
            i0.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 40), fullNativeSize);
            c_rc.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 44), fullNativeSize);
            omega.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 48), fullNativeSize);
            omegadot.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 52), fullNativeSize);
            idot.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 56), fullNativeSize);
            toc.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 58), fullNativeSize);
            // t_gd, af2 and af1 share the run from 60 to 63, at offsets 60, 61 and 62, so af0 can
            // start at 64.
            t_gd.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 60), fullNativeSize);
            af2.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 61), fullNativeSize);
            af1.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 62), fullNativeSize);
            af0.FromNative(new IntPtr(((byte*)(native.ToPointer())) + 64), fullNativeSize);
        }

        /// <summary>
        /// Writes each field back to the same offsets that FromNative reads, so a block read and
        /// then written keeps every field in place. The skipped offsets (3, 14–15 and similar) are
        /// not written here.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            sv_prn_num.ToNative(new IntPtr(native.ToPointer()));
            ura_ind.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 1));
            iode.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 2));
            c_rs.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 4));
            delta_n.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 6));
            m0.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 8));
            c_uc.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 12));
            eccentricity.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 16));
            c_us.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 20));
            a_sqrt.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 24));
            toe.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 28));
            c_ic.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 30));
            omega_0.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 32));
            c_is.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 36));
            i0.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 40));
            c_rc.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 44));
            omega.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 48));
            omegadot.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 52));
            idot.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 56));
            toc.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 58));
            t_gd.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 60));
            af2.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 61));
            af1.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 62));
            af0.ToNative(new IntPtr(((byte*)(native.ToPointer())) + 64));
        }

        /// <summary>
        /// This is a fixed size, not computed from the fields. It is the end of af0, which starts
        /// at 64, and it must be changed by hand if the layout changes.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 68;
        }

        /// <summary>
        /// The same index pointer is handed to each field in turn, so call order alone decides
        /// which string feeds which field. On the first field that reports failure, the method
        /// returns false at once. Fields loaded before that point are not restored, and fields
        /// after it are left as they were.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!sv_prn_num.LoadFromStringList(strings, index))
                return false;
            if (!ura_ind.LoadFromStringList(strings, index))
                return false;
            if (!iode.LoadFromStringList(strings, index))
                return false;
            if (!c_rs.LoadFromStringList(strings, index))
                return false;
            if (!delta_n.LoadFromStringList(strings, index))
                return false;
            if (!m0.LoadFromStringList(strings, index))
                return false;
            if (!c_uc.LoadFromStringList(strings, index))
                return false;
            if (!eccentricity.LoadFromStringList(strings, index))
                return false;
            if (!c_us.LoadFromStringList(strings, index))
                return false;
            if (!a_sqrt.LoadFromStringList(strings, index))
                return false;
            if (!toe.LoadFromStringList(strings, index))
                return false;
            if (!c_ic.LoadFromStringList(strings, index))
                return false;
            if (!omega_0.LoadFromStringList(strings, index))
                return false;
            if (!c_is.LoadFromStringList(strings, index))
                return false;
            if (!i0.LoadFromStringList(strings, index))
                return false;
            if (!c_rc.LoadFromStringList(strings, index))
                return false;
            if (!omega.LoadFromStringList(strings, index))
                return false;
            if (!omegadot.LoadFromStringList(strings, index))
                return false;
            if (!idot.LoadFromStringList(strings, index))
                return false;
            if (!toc.LoadFromStringList(strings, index))
                return false;
            if (!t_gd.LoadFromStringList(strings, index))
                return false;
            if (!af2.LoadFromStringList(strings, index))
                return false;
            if (!af1.LoadFromStringList(strings, index))
                return false;
            if (!af0.LoadFromStringList(strings, index))
                return false;
            // Reached only when all 24 fields loaded.
            return true;
        }

        /// <summary>
        /// Appends the fields in the same order LoadFromStringList consumes them, so a list written
        /// here can be read back into an equal record.
        /// </summary>
        public override unsafe void SaveToStringList(IList<string> strings)
        {
            sv_prn_num.SaveToStringList(strings);
            ura_ind.SaveToStringList(strings);
            iode.SaveToStringList(strings);
            c_rs.SaveToStringList(strings);
            delta_n.SaveToStringList(strings);
            m0.SaveToStringList(strings);
            c_uc.SaveToStringList(strings);
            eccentricity.SaveToStringList(strings);
            c_us.SaveToStringList(strings);
            a_sqrt.SaveToStringList(strings);
            toe.SaveToStringList(strings);
            c_ic.SaveToStringList(strings);
            omega_0.SaveToStringList(strings);
            c_is.SaveToStringList(strings);
            i0.SaveToStringList(strings);
            c_rc.SaveToStringList(strings);
            omega.SaveToStringList(strings);
            omegadot.SaveToStringList(strings);
            idot.SaveToStringList(strings);
            toc.SaveToStringList(strings);
            t_gd.SaveToStringList(strings);
            af2.SaveToStringList(strings);
            af1.SaveToStringList(strings);
            af0.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares field by field in declaration order and stops at the first difference. Two
        /// records are equal only if every one of the 24 fields reports equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for a null argument or for any object that is not this
            // record type, and both cases fall out as unequal below.
            tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS item = obj as tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS;
            // Casting to object forces a reference null check, so no overloaded equality operator
            // is involved.
            if ((object)item == null)
                return false;
            if (!this.sv_prn_num.Equals(item.sv_prn_num))
                return false;
            if (!this.ura_ind.Equals(item.ura_ind))
                return false;
            if (!this.iode.Equals(item.iode))
                return false;
            if (!this.c_rs.Equals(item.c_rs))
                return false;
            if (!this.delta_n.Equals(item.delta_n))
                return false;
            if (!this.m0.Equals(item.m0))
                return false;
            if (!this.c_uc.Equals(item.c_uc))
                return false;
            if (!this.eccentricity.Equals(item.eccentricity))
                return false;
            if (!this.c_us.Equals(item.c_us))
                return false;
            if (!this.a_sqrt.Equals(item.a_sqrt))
                return false;
            if (!this.toe.Equals(item.toe))
                return false;
            if (!this.c_ic.Equals(item.c_ic))
                return false;
            if (!this.omega_0.Equals(item.omega_0))
                return false;
            if (!this.c_is.Equals(item.c_is))
                return false;
            if (!this.i0.Equals(item.i0))
                return false;
            if (!this.c_rc.Equals(item.c_rc))
                return false;
            if (!this.omega.Equals(item.omega))
                return false;
            if (!this.omegadot.Equals(item.omegadot))
                return false;
            if (!this.idot.Equals(item.idot))
                return false;
            if (!this.toc.Equals(item.toc))
                return false;
            if (!this.t_gd.Equals(item.t_gd))
                return false;
            if (!this.af2.Equals(item.af2))
                return false;
            if (!this.af1.Equals(item.af1))
                return false;
            if (!this.af0.Equals(item.af0))
                return false;
            return true;
        }

        /// <summary>
        /// Builds a fresh list on each call, holding the record's own field objects in declaration
        /// order. Changes made through an item in the list therefore reach this record, but adding
        /// or removing list entries does not.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> res = new List<BaseDataItem>();
            res.Add(sv_prn_num);
            res.Add(ura_ind);
            res.Add(iode);
            res.Add(c_rs);
            res.Add(delta_n);
            res.Add(m0);
            res.Add(c_uc);
            res.Add(eccentricity);
            res.Add(c_us);
            res.Add(a_sqrt);
            res.Add(toe);
            res.Add(c_ic);
            res.Add(omega_0);
            res.Add(c_is);
            res.Add(i0);
            res.Add(c_rc);
            res.Add(omega);
            res.Add(omegadot);
            res.Add(idot);
            res.Add(toc);
            res.Add(t_gd);
            res.Add(af2);
            res.Add(af1);
            res.Add(af0);
            return res;
        }

        /// <summary>
        /// Reads the fields from the stream one after another in declaration order, using no
        /// offsets. On the first failure it returns false, leaving earlier fields already
        /// overwritten and the stream positioned wherever that field stopped.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!sv_prn_num.LoadFromBinary(stream))
                return false;
            if (!ura_ind.LoadFromBinary(stream))
                return false;
            if (!iode.LoadFromBinary(stream))
                return false;
            if (!c_rs.LoadFromBinary(stream))
                return false;
            if (!delta_n.LoadFromBinary(stream))
                return false;
            if (!m0.LoadFromBinary(stream))
                return false;
            if (!c_uc.LoadFromBinary(stream))
                return false;
            if (!eccentricity.LoadFromBinary(stream))
                return false;
            if (!c_us.LoadFromBinary(stream))
                return false;
            if (!a_sqrt.LoadFromBinary(stream))
                return false;
            if (!toe.LoadFromBinary(stream))
                return false;
            if (!c_ic.LoadFromBinary(stream))
                return false;
            if (!omega_0.LoadFromBinary(stream))
                return false;
            if (!c_is.LoadFromBinary(stream))
                return false;
            if (!i0.LoadFromBinary(stream))
                return false;
            if (!c_rc.LoadFromBinary(stream))
                return false;
            if (!omega.LoadFromBinary(stream))
                return false;
            if (!omegadot.LoadFromBinary(stream))
                return false;
            if (!idot.LoadFromBinary(stream))
                return false;
            if (!toc.LoadFromBinary(stream))
                return false;
            if (!t_gd.LoadFromBinary(stream))
                return false;
            if (!af2.LoadFromBinary(stream))
                return false;
            if (!af1.LoadFromBinary(stream))
                return false;
            if (!af0.LoadFromBinary(stream))
                return false;
            return true;
        }

        /// <summary>
        /// Writes the fields in exactly the order LoadFromBinary reads them. Any change of order
        /// here must be matched there, or the values land in the wrong fields on reload.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            sv_prn_num.SaveToBinary(stream);
            ura_ind.SaveToBinary(stream);
            iode.SaveToBinary(stream);
            c_rs.SaveToBinary(stream);
            delta_n.SaveToBinary(stream);
            m0.SaveToBinary(stream);
            c_uc.SaveToBinary(stream);
            eccentricity.SaveToBinary(stream);
            c_us.SaveToBinary(stream);
            a_sqrt.SaveToBinary(stream);
            toe.SaveToBinary(stream);
            c_ic.SaveToBinary(stream);
            omega_0.SaveToBinary(stream);
            c_is.SaveToBinary(stream);
            i0.SaveToBinary(stream);
            c_rc.SaveToBinary(stream);
            omega.SaveToBinary(stream);
            omegadot.SaveToBinary(stream);
            idot.SaveToBinary(stream);
            toc.SaveToBinary(stream);
            t_gd.SaveToBinary(stream);
            af2.SaveToBinary(stream);
            af1.SaveToBinary(stream);
            af0.SaveToBinary(stream);
        }


    }
}
