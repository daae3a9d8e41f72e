/*
 * Converts one per-satellite GLONASS XYZ ephemeris record between a 48-byte native structure, a
 * flat list of strings, a binary stream and a list of child items. The record has 22 fields, and
 * each field is its own typed data item. Every method walks those items in the same fixed order
 * and leaves the actual conversion to each item. FromNative and ToNative find members by
 * hard-coded byte offsets from the start of the structure, while the string and binary paths read
 * and write members one after another with no offsets. Load methods stop at the first member that
 * fails and return false, and save methods have no failure path. Adding, removing or reordering a
 * field means changing every method, the offsets and GetNativeSize together.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// The class-level attribute gives the display name for the whole record. Each field below has
    /// its own name-and-description attribute, and the order the fields are declared in matches the
    /// order used by every conversion method in the class.
    /// </summary>
    [DataItem("Set Glonass XYZ Ephemeris", "")]
    public class tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV : BaseDataItem
    {
        /// <summary>
        /// One byte at native offset 0. Its description says 1 marks broadcast ephemeris and 0
        /// anything else, but nothing in this class checks the value.
        /// </summary>
        [DataItem("EPH_FLAG", "Broadcast eph 1, non 0")]
        public tMIVOMEX_UINT8 eph_flag = new tMIVOMEX_UINT8();
        /// <summary>
        /// Signed byte at native offset 1. The range -7 to 6 in the description is not enforced
        /// anywhere in this class.
        /// </summary>
        [DataItem("SV_FREQ_NUM", "Actual frequency offset multiple, -7 to 6")]
        public tMIVOMEX_INT8 sv_freq_num = new tMIVOMEX_INT8();
        /// <summary>
        /// Byte at native offset 2. The slot range 1-24 in the description is not validated here.
        /// </summary>
        [DataItem("SV_SLOT_NUM", "1-24")]
        public tMIVOMEX_UINT8 sv_slot_num = new tMIVOMEX_UINT8();
        /// <summary>
        /// Reserved byte at native offset 3. Every conversion still copies it, and Equals compares
        /// it, so a nonzero reserved byte makes two otherwise identical records unequal.
        /// </summary>
        [DataItem("SV_RESERVED", "spare field")]
        public tMIVOMEX_UINT8 sv_reserved = new tMIVOMEX_UINT8();
        /// <summary>
        /// Two-byte reference time at native offset 4. In code it is named tb, but its attribute
        /// label is REF_TIME.
        /// </summary>
        [DataItem("REF_TIME", "ephemeris reference time")]
        public tMIVOMEX_UINT16 tb = new tMIVOMEX_UINT16();
        /// <summary>
        /// Two bytes at native offset 6. Together with tb it fills bytes 4 to 7, so the position
        /// block starts at offset 8.
        /// </summary>
        [DataItem("REF_DAY", "Nt, day number")]
        public tMIVOMEX_UINT16 day_number = new tMIVOMEX_UINT16();
        /// <summary>
        /// Four-byte signed positions: x at offset 8, y at 12 and z at 16. The values are kept
        /// unscaled, exactly as the native structure holds them.
        /// </summary>
        [DataItem("X_POS", "")]
        public tMIVOMEX_INT32 x_pos = new tMIVOMEX_INT32();
        [DataItem("Y_POS", "Unscaled Cartesian State vector @ tb")]
        public tMIVOMEX_INT32 y_pos = new tMIVOMEX_INT32();
        [DataItem("Z_POS", "")]
        public tMIVOMEX_INT32 z_pos = new tMIVOMEX_INT32();
        /// <summary>
        /// The velocity is 24-bit, yet the native offsets step by four (20, 24, 28), so each
        /// velocity takes a four-byte slot in the native structure. How many bytes it uses in the
        /// string and binary forms is up to the INT24 item type.
        /// </summary>
        [DataItem("X_VEL", "note: 24 bits")]
        public tMIVOMEX_INT24 x_vel = new tMIVOMEX_INT24();
        [DataItem("Y_VEL", "note: 24 bits")]
        public tMIVOMEX_INT24 y_vel = new tMIVOMEX_INT24();
        [DataItem("Z_VEL", "note: 24 bits")]
        public tMIVOMEX_INT24 z_vel = new tMIVOMEX_INT24();
        /// <summary>
        /// Also a 24-bit value in a four-byte native slot, at offset 32. The slot ends at 36, where
        /// clock_drift begins.
        /// </summary>
        [DataItem("CLOCK_OFFSET", "tau-n  note: 24 bits")]
        public tMIVOMEX_INT24 clock_offset = new tMIVOMEX_INT24();
        /// <summary>
        /// Two-byte signed value at native offset 36.
        /// </summary>
        [DataItem("CLOCK DRIFT", "gamma-n")]
        public tMIVOMEX_INT16 clock_drift = new tMIVOMEX_INT16();
        /// <summary>
        /// Two bytes at native offset 38, kept as one raw 16-bit value. This class does no
        /// bit-level decoding of the health or warning flags.
        /// </summary>
        [DataItem("HEALTH_FLAGS", "contains health, warnings")]
        public tMIVOMEX_UINT16 health_codes = new tMIVOMEX_UINT16();
        /// <summary>
        /// The accelerations are one signed byte each, at native offsets 40, 41 and 42.
        /// </summary>
        [DataItem("X_ACC", "")]
        public tMIVOMEX_INT8 x_acc = new tMIVOMEX_INT8();
        [DataItem("Y_ACC", "Accelerations")]
        public tMIVOMEX_INT8 y_acc = new tMIVOMEX_INT8();
        [DataItem("Z_ACC", "")]
        public tMIVOMEX_INT8 z_acc = new tMIVOMEX_INT8();
        /// <summary>
        /// Byte at native offset 43.
        /// </summary>
        [DataItem("Range_Accuracy", "Ft, URE of measurements")]
        public tMIVOMEX_UINT8 range_accuracy = new tMIVOMEX_UINT8();
        /// <summary>
        /// Byte at native offset 44. The range 1-31 in the description is not checked here.
        /// </summary>
        [DataItem("Age", "Glonass oporational information age in days, 1-31")]
        public tMIVOMEX_UINT8 age = new tMIVOMEX_UINT8();
        /// <summary>
        /// Raw byte at native offset 45. Any flag bits inside it are left to whoever reads the
        /// value.
        /// </summary>
        [DataItem("String_Flags", "contain glonass ephemeris p1,p2 m")]
        public tMIVOMEX_UINT8 string_flags = new tMIVOMEX_UINT8();
        /// <summary>
        /// Two bytes at native offset 46. It ends at 46 + 2 = 48, which is exactly the value
        /// GetNativeSize returns.
        /// </summary>
        [DataItem("Spare", "")]
        public tMIVOMEX_UINT16 spare = new tMIVOMEX_UINT16();
        /// <summary>
        /// Override method for retrieving values from native message structure
        /// </summary>
        /// <param name="native">pointer to native tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV structure as System.IntPtr</param>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Each member gets a pointer to its own field: the structure start plus a fixed byte
            // offset. fullNativeSize is passed through unchanged to every member. The caller must
            // supply a pointer whose memory is readable up to the last member's bytes, since that
            // member starts at offset 46.
            IntPtr pThis = new IntPtr(native.ToPointer());
            eph_flag.FromNative(pThis, fullNativeSize);
            // Every offset is added to the original native base, not to the previous pointer, so
            // each offset is absolute. Editing one offset does not shift any of the others.
            IntPtr pMemberNext = new IntPtr((byte*)native.ToPointer() + 1);
            sv_freq_num.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 2);
            sv_slot_num.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 3);
            sv_reserved.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 4);
            tb.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 6);
            day_number.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 8);
            x_pos.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 12);
            y_pos.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 16);
            z_pos.FromNative(pMemberNext, fullNativeSize);
            // The offsets jump by four across the three 24-bit velocities (20, 24, 28) and
            // clock_offset (32), matching the four-byte slots in the native layout.
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 20);
            x_vel.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 24);
            y_vel.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 28);
            z_vel.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 32);
            clock_offset.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 36);
            clock_drift.FromNative(pMemberNext, fullNativeSize);
            // Worked example: clock_drift starts at 36 and is two bytes wide, so health_codes
            // starts at 36 + 2 = 38.
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 38);
            health_codes.FromNative(pMemberNext, fullNativeSize);
            // From here on the members are single bytes, at offsets 40 through 45, so each offset
            // goes up by one.
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 40);
            x_acc.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 41);
            y_acc.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 42);
            z_acc.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 43);
            range_accuracy.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 44);
            age.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 45);
            string_flags.FromNative(pMemberNext, fullNativeSize);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 46);
            spare.FromNative(pMemberNext, fullNativeSize);
        }
        /// <summary>
        /// Override method for setting values in native message structure
        /// </summary>
        /// <param name="native">pointer to native tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV structure as System.IntPtr</param>
        public override unsafe void ToNative(IntPtr native)
        {
            // This mirrors FromNative with the same offsets, and the two must stay identical. If
            // one offset differs, a native round trip moves a value into the wrong field. The
            // buffer is not cleared first, so any byte no member writes keeps its old contents.
            IntPtr pThis = new IntPtr(native.ToPointer());
            eph_flag.ToNative(pThis);
            IntPtr pMemberNext = new IntPtr((byte*)native.ToPointer() + 1);
            sv_freq_num.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 2);
            sv_slot_num.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 3);
            sv_reserved.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 4);
            tb.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 6);
            day_number.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 8);
            x_pos.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 12);
            y_pos.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 16);
            z_pos.ToNative(pMemberNext);
            // Same four-byte slot spacing for the 24-bit members as in FromNative: 20, 24, 28 and
            // 32.
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 20);
            x_vel.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 24);
            y_vel.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 28);
            z_vel.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 32);
            clock_offset.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 36);
            clock_drift.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 38);
            health_codes.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 40);
            x_acc.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 41);
            y_acc.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 42);
            z_acc.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 43);
            range_accuracy.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 44);
            age.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 45);
            string_flags.ToNative(pMemberNext);
            pMemberNext = new IntPtr((byte*)native.ToPointer() + 46);
            spare.ToNative(pMemberNext);
        }
        /// <summary>
        /// gets the byte size of this struct
        /// </summary>
        /// <returns>size of this struct</returns>
        public override int GetNativeSize()
        {
            // Fixed size of the native layout: the last member, spare, starts at offset 46 and is
            // two bytes wide, giving 48. This value must change whenever a field or offset
            // changes.
            return 48;
        }
        /// <summary>
        /// loads data from containers of strings
        /// </summary>
        /// <param name="strings">list of strings to load data from</param>
        /// <param name="index">index to string in container to start loading</param>
        /// <returns>returns true if data loaded correctly</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
        {
            // The same index pointer goes to every member in turn, so each member starts reading
            // where the previous one stopped. On the first failure the method returns false at
            // once. Members already loaded are not rolled back, and *index is left wherever the
            // failing member put it.
            if (!eph_flag.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!sv_freq_num.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!sv_slot_num.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!sv_reserved.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!tb.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!day_number.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!x_pos.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!y_pos.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!z_pos.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!x_vel.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!y_vel.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!z_vel.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!clock_offset.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!clock_drift.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!health_codes.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!x_acc.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!y_acc.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!z_acc.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!range_accuracy.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!age.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!string_flags.LoadFromStringList(strings, index))
            {
                return false;
            }
            if (!spare.LoadFromStringList(strings, index))
            {
                return false;
            }
            // Reached only when all 22 members have loaded successfully.
            return true;
        }
        /// <summary>
        /// saves data to a list of strings
        /// </summary>
        /// <param name="strings">list to receive string data</param>
        public override void SaveToStringList(IList<String> strings)
        {
            // Strings are appended in the same member order that LoadFromStringList reads them,
            // and a string round trip depends on that. Nothing here reports a failure.
            eph_flag.SaveToStringList(strings);
            sv_freq_num.SaveToStringList(strings);
            sv_slot_num.SaveToStringList(strings);
            sv_reserved.SaveToStringList(strings);
            tb.SaveToStringList(strings);
            day_number.SaveToStringList(strings);
            x_pos.SaveToStringList(strings);
            y_pos.SaveToStringList(strings);
            z_pos.SaveToStringList(strings);
            x_vel.SaveToStringList(strings);
            y_vel.SaveToStringList(strings);
            z_vel.SaveToStringList(strings);
            clock_offset.SaveToStringList(strings);
            clock_drift.SaveToStringList(strings);
            health_codes.SaveToStringList(strings);
            x_acc.SaveToStringList(strings);
            y_acc.SaveToStringList(strings);
            z_acc.SaveToStringList(strings);
            range_accuracy.SaveToStringList(strings);
            age.SaveToStringList(strings);
            string_flags.SaveToStringList(strings);
            spare.SaveToStringList(strings);
        }
        /// <summary>
        /// overriden equality comparision for tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // The `as` cast gives null both for a null argument and for an object that is not this
            // type or derived from it, and either case returns false.
            tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV logObj = obj as tMIVOMEX_MSG_SSB_GLONASS_XYZ_EPHEMERIS_PARAMETERS_PER_SV;
            if (logObj == null)
            {
                return false;
            }
            // Members are compared one by one and the method stops at the first mismatch. The
            // reserved and spare fields count just like the data fields.
            if (!eph_flag.Equals(logObj.eph_flag))
            {
                return false;
            }
            if (!sv_freq_num.Equals(logObj.sv_freq_num))
            {
                return false;
            }
            if (!sv_slot_num.Equals(logObj.sv_slot_num))
            {
                return false;
            }
            if (!sv_reserved.Equals(logObj.sv_reserved))
            {
                return false;
            }
            if (!tb.Equals(logObj.tb))
            {
                return false;
            }
            if (!day_number.Equals(logObj.day_number))
            {
                return false;
            }
            if (!x_pos.Equals(logObj.x_pos))
            {
                return false;
            }
            if (!y_pos.Equals(logObj.y_pos))
            {
                return false;
            }
            if (!z_pos.Equals(logObj.z_pos))
            {
                return false;
            }
            if (!x_vel.Equals(logObj.x_vel))
            {
                return false;
            }
            if (!y_vel.Equals(logObj.y_vel))
            {
                return false;
            }
            if (!z_vel.Equals(logObj.z_vel))
            {
                return false;
            }
            if (!clock_offset.Equals(logObj.clock_offset))
            {
                return false;
            }
            if (!clock_drift.Equals(logObj.clock_drift))
            {
                return false;
            }
            if (!health_codes.Equals(logObj.health_codes))
            {
                return false;
            }
            if (!x_acc.Equals(logObj.x_acc))
            {
                return false;
            }
            if (!y_acc.Equals(logObj.y_acc))
            {
                return false;
            }
            if (!z_acc.Equals(logObj.z_acc))
            {
                return false;
            }
            if (!range_accuracy.Equals(logObj.range_accuracy))
            {
                return false;
            }
            if (!age.Equals(logObj.age))
            {
                return false;
            }
            if (!string_flags.Equals(logObj.string_flags))
            {
                return false;
            }
            if (!spare.Equals(logObj.spare))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// gets a list of child items
        /// </summary>
        /// <returns>list of child items</returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, but it holds the member objects themselves, not
            // copies. Changes made through the returned items therefore change this record. The
            // list order matches the field order used by all other methods.
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(eph_flag);
            list.Add(sv_freq_num);
            list.Add(sv_slot_num);
            list.Add(sv_reserved);
            list.Add(tb);
            list.Add(day_number);
            list.Add(x_pos);
            list.Add(y_pos);
            list.Add(z_pos);
            list.Add(x_vel);
            list.Add(y_vel);
            list.Add(z_vel);
            list.Add(clock_offset);
            list.Add(clock_drift);
            list.Add(health_codes);
            list.Add(x_acc);
            list.Add(y_acc);
            list.Add(z_acc);
            list.Add(range_accuracy);
            list.Add(age);
            list.Add(string_flags);
            list.Add(spare);
            return list;
        }
        /// <summary>
        /// loads the data contents of the message from a binary stream
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary( BinaryReaderWriter stream)
        {
            // Members are read one after another from the stream in field order, with no offsets
            // or padding handled here. The method stops at the first member that fails, leaves
            // earlier members with their new values, and does not rewind the stream.
            if (!eph_flag.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_freq_num.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_slot_num.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_reserved.LoadFromBinary(stream))
            {
                return false;
            }
            if (!tb.LoadFromBinary(stream))
            {
                return false;
            }
            if (!day_number.LoadFromBinary(stream))
            {
                return false;
            }
            if (!x_pos.LoadFromBinary(stream))
            {
                return false;
            }
            if (!y_pos.LoadFromBinary(stream))
            {
                return false;
            }
            if (!z_pos.LoadFromBinary(stream))
            {
                return false;
            }
            if (!x_vel.LoadFromBinary(stream))
            {
                return false;
            }
            if (!y_vel.LoadFromBinary(stream))
            {
                return false;
            }
            if (!z_vel.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clock_offset.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clock_drift.LoadFromBinary(stream))
            {
                return false;
            }
            if (!health_codes.LoadFromBinary(stream))
            {
                return false;
            }
            if (!x_acc.LoadFromBinary(stream))
            {
                return false;
            }
            if (!y_acc.LoadFromBinary(stream))
            {
                return false;
            }
            if (!z_acc.LoadFromBinary(stream))
            {
                return false;
            }
            if (!range_accuracy.LoadFromBinary(stream))
            {
                return false;
            }
            if (!age.LoadFromBinary(stream))
            {
                return false;
            }
            if (!string_flags.LoadFromBinary(stream))
            {
                return false;
            }
            if (!spare.LoadFromBinary(stream))
            {
                return false;
            }
            // Reached only when all 22 members have read successfully from the stream.
            return true;
        }
        /// <summary>
        /// saves the data contents of the message to a binary stream
        /// </summary>
        public override void SaveToBinary( BinaryReaderWriter stream)
        {
            // Writes in the same order LoadFromBinary reads. This method adds no padding between
            // members, so the binary layout depends only on each member's own width, not on the
            // native offsets used above.
            eph_flag.SaveToBinary(stream);
            sv_freq_num.SaveToBinary(stream);
            sv_slot_num.SaveToBinary(stream);
            sv_reserved.SaveToBinary(stream);
            tb.SaveToBinary(stream);
            day_number.SaveToBinary(stream);
            x_pos.SaveToBinary(stream);
            y_pos.SaveToBinary(stream);
            z_pos.SaveToBinary(stream);
            x_vel.SaveToBinary(stream);
            y_vel.SaveToBinary(stream);
            z_vel.SaveToBinary(stream);
            clock_offset.SaveToBinary(stream);
            clock_drift.SaveToBinary(stream);
            health_codes.SaveToBinary(stream);
            x_acc.SaveToBinary(stream);
            y_acc.SaveToBinary(stream);
            z_acc.SaveToBinary(stream);
            range_accuracy.SaveToBinary(stream);
            age.SaveToBinary(stream);
            string_flags.SaveToBinary(stream);
            spare.SaveToBinary(stream);
        }
    }
}
