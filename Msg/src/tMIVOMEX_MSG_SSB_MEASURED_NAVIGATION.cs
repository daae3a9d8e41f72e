/*
 * Moves one measured-navigation message between three forms: a fixed 48-byte native block, a list
 * of strings and a binary stream. Every conversion delegates to the thirteen field items in one
 * fixed order: X/Y/Z position, X/Y/Z velocity, the two mode bytes with HDOP between them, week,
 * time of week, satellite count, then the satellite ID array. FromNative and ToNative place each
 * item at a hard-coded byte offset inside the block. The string and binary paths only rely on call
 * order. A field added or moved must therefore be updated in every method below, and in
 * GetNativeSize, or the forms stop matching.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    /// <summary>
    /// Measured navigation data: position, velocity, navigation mode, time and satellites used.
    /// </summary>
    [DataItem("Measured Navigation", "")]
    public class tMIVOMEX_MSG_SSB_MEASURED_NAVIGATION : BaseDataItem
    {
        /// <summary> estimated ECEF X position in meters </summary>
        [DataItem("X Pos", "estimated ECEF X position in meters")]
        public tMIVOMEX_INT32 ecef_x = new tMIVOMEX_INT32();
        /// <summary> estimated ECEF Y position in meters </summary>
        [DataItem("Y Pos", "estimated ECEF Y position in meters")]
        public tMIVOMEX_INT32 ecef_y = new tMIVOMEX_INT32();
        /// <summary> estimated ECEF Z position in meters </summary>
        [DataItem("Z Pos", "estimated ECEF Z position in meters")]
        public tMIVOMEX_INT32 ecef_z = new tMIVOMEX_INT32();
        /// <summary> estimated ECEF X velocity in 0.125 m/sec </summary>
        [DataItem("X Vel", "estimated ECEF X velocity in 0.125 m/sec")]
        public tMIVOMEX_INT16_S ecef_vel_x = new tMIVOMEX_INT16_S(8.0);
        /// <summary> estimated ECEF Y velocity in 0.125 m/sec </summary>
        [DataItem("Y Vel", "estimated ECEF Y velocity in 0.125 m/sec")]
        public tMIVOMEX_INT16_S ecef_vel_y = new tMIVOMEX_INT16_S(8.0);
        /// <summary> estimated ECEF Z velocity in 0.125 m/sec </summary>
        [DataItem("Z Vel", "estimated ECEF Z velocity in 0.125 m/sec")]
        public tMIVOMEX_INT16_S ecef_vel_z = new tMIVOMEX_INT16_S(8.0);
        /// <summary> current mode of operation </summary>
        [DataItem("Mode 1", "current mode of operation")]
        public tMIVOMEX_UINT8 nav_mode = new tMIVOMEX_UINT8();
        /// <summary> horizontal dilution of precision, LSB=0.2 </summary>
        [DataItem("HDOP", "horizontal dilution of precision, LSB=0.2")]
        public tMIVOMEX_UINT8_S hdop = new tMIVOMEX_UINT8_S(5.0);
        /// <summary> additional mode information </summary>
        [DataItem("Mode 2", "additional mode information")]
        public tMIVOMEX_UINT8 nav_mode2 = new tMIVOMEX_UINT8();
        /// <summary> GPS week number in weeks </summary>
        [DataItem("GPS Week", "GPS week number in weeks")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        /// <summary> GPS time of week in 10 ms, 0..60,479,900 ms </summary>
        [DataItem("GPS TOW", "GPS time of week in 10 ms, 0..60,479,900 ms")]
        public tMIVOMEX_UINT32 gps_tow = new tMIVOMEX_UINT32();
        /// <summary> number of SVs used, 0..12 </summary>
        [DataItem("SVs in Fix", "number of SVs used, 0..12")]
        public tMIVOMEX_UINT8 sv_used_cnt = new tMIVOMEX_UINT8();
        /// <summary> IDs of SVs used, 1..32 </summary>
        [DataItem("", "IDs of SVs used, 1..32")]
        public ArrayType<tMIVOMEX_UINT8> sv_used = new ArrayType<tMIVOMEX_UINT8>(18);

        /// <summary>Converts from native structure.</summary>
        /// <param name="native">a pointer to an unmanaged block of data</param>
        /// <param name="fullNativeSize">the size of the native block of data</param>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            // Each item is read at a fixed offset from the start of the block, and each one
            // receives the full block size rather than the bytes left after its offset. The three
            // 32-bit positions occupy bytes 0–11.
            IntPtr _ecef_x = new IntPtr(native.ToPointer());
            this.ecef_x.FromNative(_ecef_x, fullNativeSize);
            IntPtr _ecef_y = new IntPtr(((Byte*)native.ToPointer()) + 4);
            this.ecef_y.FromNative(_ecef_y, fullNativeSize);
            IntPtr _ecef_z = new IntPtr(((Byte*)native.ToPointer()) + 8);
            this.ecef_z.FromNative(_ecef_z, fullNativeSize);
            // The velocities are 2-byte items packed right after the positions, at offsets 12, 14
            // and 16.
            IntPtr _ecef_vel_x = new IntPtr(((Byte*)native.ToPointer()) + 12);
            this.ecef_vel_x.FromNative(_ecef_vel_x, fullNativeSize);
            IntPtr _ecef_vel_y = new IntPtr(((Byte*)native.ToPointer()) + 14);
            this.ecef_vel_y.FromNative(_ecef_vel_y, fullNativeSize);
            IntPtr _ecef_vel_z = new IntPtr(((Byte*)native.ToPointer()) + 16);
            this.ecef_vel_z.FromNative(_ecef_vel_z, fullNativeSize);
            // The three single-byte items sit back to back: nav_mode at 18, hdop at 19 and
            // nav_mode2 at 20.
            IntPtr _nav_mode = new IntPtr(((Byte*)native.ToPointer()) + 18);
            this.nav_mode.FromNative(_nav_mode, fullNativeSize);
            IntPtr _hdop = new IntPtr(((Byte*)native.ToPointer()) + 19);
            this.hdop.FromNative(_hdop, fullNativeSize);
            IntPtr _nav_mode2 = new IntPtr(((Byte*)native.ToPointer()) + 20);
            this.nav_mode2.FromNative(_nav_mode2, fullNativeSize);
            // Byte 21 is not mapped to any field, so gps_week starts at 22, an even offset.
            // Shifting it would misread every field after it.
            IntPtr _gps_week = new IntPtr(((Byte*)native.ToPointer()) + 22);
            this.gps_week.FromNative(_gps_week, fullNativeSize);
            // The time of week spans bytes 24–27, which puts the satellite count at 28.
            IntPtr _gps_tow = new IntPtr(((Byte*)native.ToPointer()) + 24);
            this.gps_tow.FromNative(_gps_tow, fullNativeSize);
            IntPtr _sv_used_cnt = new IntPtr(((Byte*)native.ToPointer()) + 28);
            this.sv_used_cnt.FromNative(_sv_used_cnt, fullNativeSize);
            // The ID array starts at 29 and is sized for 18 entries. The count read just before is
            // not passed to it, so the array read does not depend on how many satellites were
            // reported. GetNativeSize returns 48, which must cover this offset plus the array's
            // full native size.
            IntPtr _sv_used = new IntPtr(((Byte*)native.ToPointer()) + 29);
            this.sv_used.FromNative(_sv_used, fullNativeSize);
        }

        /// <summary>Convert to native structure.</summary>
        /// <param name="native">a pointer to an unmanaged block of data</param>
        public override unsafe void ToNative(IntPtr native)
        {
            // ToNative writes the same offsets that FromNative reads, so a round trip through one
            // block restores every field. The caller's block must hold at least GetNativeSize
            // bytes. Byte 21 is never written here and keeps whatever it held before.
            IntPtr _ecef_x = new IntPtr(native.ToPointer());
            this.ecef_x.ToNative(_ecef_x);
            IntPtr _ecef_y = new IntPtr(((Byte*)native.ToPointer()) + 4);
            this.ecef_y.ToNative(_ecef_y);
            IntPtr _ecef_z = new IntPtr(((Byte*)native.ToPointer()) + 8);
            this.ecef_z.ToNative(_ecef_z);
            // The velocity items are written at 12, 14 and 16, matching the reads above.
            IntPtr _ecef_vel_x = new IntPtr(((Byte*)native.ToPointer()) + 12);
            this.ecef_vel_x.ToNative(_ecef_vel_x);
            IntPtr _ecef_vel_y = new IntPtr(((Byte*)native.ToPointer()) + 14);
            this.ecef_vel_y.ToNative(_ecef_vel_y);
            IntPtr _ecef_vel_z = new IntPtr(((Byte*)native.ToPointer()) + 16);
            this.ecef_vel_z.ToNative(_ecef_vel_z);
            IntPtr _nav_mode = new IntPtr(((Byte*)native.ToPointer()) + 18);
            this.nav_mode.ToNative(_nav_mode);
            IntPtr _hdop = new IntPtr(((Byte*)native.ToPointer()) + 19);
            this.hdop.ToNative(_hdop);
            IntPtr _nav_mode2 = new IntPtr(((Byte*)native.ToPointer()) + 20);
            this.nav_mode2.ToNative(_nav_mode2);
            // The week goes to offset 22, leaving byte 21 untouched.
            IntPtr _gps_week = new IntPtr(((Byte*)native.ToPointer()) + 22);
            this.gps_week.ToNative(_gps_week);
            IntPtr _gps_tow = new IntPtr(((Byte*)native.ToPointer()) + 24);
            this.gps_tow.ToNative(_gps_tow);
            IntPtr _sv_used_cnt = new IntPtr(((Byte*)native.ToPointer()) + 28);
            this.sv_used_cnt.ToNative(_sv_used_cnt);
            // The array is written from offset 29 without reference to sv_used_cnt, so the count
            // and the array contents are kept consistent only by whoever set them.
            IntPtr _sv_used = new IntPtr(((Byte*)native.ToPointer()) + 29);
            this.sv_used.ToNative(_sv_used);
        }


        /// <summary> Gets the size of the native. </summary>
        public override int GetNativeSize() { return (48); }

        /// <summary> Loads from string list. </summary>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public override Boolean LoadFromStringList(IList<String> strings, ref Int32 index)
        {
            // Strings are consumed in field order, and each item advances index past what it used.
            // On the first failing item the method returns false at once. Fields loaded before it
            // keep their new values, and index stays past them, so a caller retrying must reset
            // both.
            if (this.ecef_x.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.ecef_y.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.ecef_z.LoadFromStringList(strings, ref index) == false) { return (false); }
            // The velocity and HDOP items were built with scale arguments (8.0 and 5.0), which
            // match the documented units of 0.125 m/s and 0.2. Whether the text they read is
            // scaled depends on those item types.
            if (this.ecef_vel_x.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.ecef_vel_y.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.ecef_vel_z.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.nav_mode.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.hdop.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.nav_mode2.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.gps_week.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.gps_tow.LoadFromStringList(strings, ref index) == false) { return (false); }
            // The count is loaded before the array but does not limit how many array strings are
            // consumed.
            if (this.sv_used_cnt.LoadFromStringList(strings, ref index) == false) { return (false); }
            if (this.sv_used.LoadFromStringList(strings, ref index) == false) { return (false); }
            return (true);
        }

        /// <summary> Saves to string list. </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            // Strings are appended in exactly the order LoadFromStringList expects, so output from
            // this method can be fed back starting at the same index.
            this.ecef_x.SaveToStringList(strings);
            this.ecef_y.SaveToStringList(strings);
            this.ecef_z.SaveToStringList(strings);
            this.ecef_vel_x.SaveToStringList(strings);
            this.ecef_vel_y.SaveToStringList(strings);
            this.ecef_vel_z.SaveToStringList(strings);
            this.nav_mode.SaveToStringList(strings);
            this.hdop.SaveToStringList(strings);
            this.nav_mode2.SaveToStringList(strings);
            this.gps_week.SaveToStringList(strings);
            this.gps_tow.SaveToStringList(strings);
            // The count precedes the array here just as in the loader. Swapping the two would
            // shift every later string by the array's length.
            this.sv_used_cnt.SaveToStringList(strings);
            this.sv_used.SaveToStringList(strings);
        }

        /// <summary> Compare objects for equality. </summary>
        /// <returns> true if the objects are equal. </returns>
        public override bool Equals(Object obj)
        {
            // The as-cast yields null both for a null argument and for an object of another type,
            // and either case returns false. An instance of a derived class passes the cast and is
            // compared on these fields alone.
            tMIVOMEX_MSG_SSB_MEASURED_NAVIGATION other = obj as tMIVOMEX_MSG_SSB_MEASURED_NAVIGATION;
            if (object.ReferenceEquals(other, null)) { return (false); }

            // Fields are compared one by one in declaration order, and the first mismatch returns
            // false, so later fields are not examined.
            if (this.ecef_x.Equals(other.ecef_x) == false) { return (false); }
            if (this.ecef_y.Equals(other.ecef_y) == false) { return (false); }
            if (this.ecef_z.Equals(other.ecef_z) == false) { return (false); }
            if (this.ecef_vel_x.Equals(other.ecef_vel_x) == false) { return (false); }
            if (this.ecef_vel_y.Equals(other.ecef_vel_y) == false) { return (false); }
            if (this.ecef_vel_z.Equals(other.ecef_vel_z) == false) { return (false); }
            if (this.nav_mode.Equals(other.nav_mode) == false) { return (false); }
            if (this.hdop.Equals(other.hdop) == false) { return (false); }
            if (this.nav_mode2.Equals(other.nav_mode2) == false) { return (false); }
            if (this.gps_week.Equals(other.gps_week) == false) { return (false); }
            if (this.gps_tow.Equals(other.gps_tow) == false) { return (false); }
            if (this.sv_used_cnt.Equals(other.sv_used_cnt) == false) { return (false); }
            // The array is compared through its own Equals as a single item, so any entries past
            // sv_used_cnt take part if that comparison includes them.
            if (this.sv_used.Equals(other.sv_used) == false) { return (false); }
            return (true);
        }

        /// <summary> Gets child items. </summary>
        /// <returns> The child items. </returns>
        public override IList<BaseDataItem> GetChildItems()
        {
            // A new list is built on each call, but it holds the message's own field objects, not
            // copies. Changing an item taken from the list changes this message.
            List<BaseDataItem> items = new List<BaseDataItem>();
            items.Add(this.ecef_x);
            items.Add(this.ecef_y);
            items.Add(this.ecef_z);
            items.Add(this.ecef_vel_x);
            items.Add(this.ecef_vel_y);
            items.Add(this.ecef_vel_z);
            items.Add(this.nav_mode);
            items.Add(this.hdop);
            items.Add(this.nav_mode2);
            items.Add(this.gps_week);
            items.Add(this.gps_tow);
            items.Add(this.sv_used_cnt);
            // The list order matches the declaration and serialization order, so an index into the
            // list identifies the same field on every call.
            items.Add(this.sv_used);
            return (items);
        }

         /// <summary> Loads from binary. </summary>
        /// <returns> true if it succeeds, false if it fails. </returns>
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            // No offsets are used here. Each item reads from the stream's current position in
            // turn, so the binary form follows the items' own sizes, not the native layout with
            // its skipped byte 21.
            if (this.ecef_x.LoadFromBinary(stream) == false) { return (false); }
            if (this.ecef_y.LoadFromBinary(stream) == false) { return (false); }
            if (this.ecef_z.LoadFromBinary(stream) == false) { return (false); }
            if (this.ecef_vel_x.LoadFromBinary(stream) == false) { return (false); }
            if (this.ecef_vel_y.LoadFromBinary(stream) == false) { return (false); }
            if (this.ecef_vel_z.LoadFromBinary(stream) == false) { return (false); }
            if (this.nav_mode.LoadFromBinary(stream) == false) { return (false); }
            if (this.hdop.LoadFromBinary(stream) == false) { return (false); }
            // On a failed read the method returns at once. The stream is left partly consumed and
            // the message partly updated, so a caller cannot simply retry from the current
            // position.
            if (this.nav_mode2.LoadFromBinary(stream) == false) { return (false); }
            if (this.gps_week.LoadFromBinary(stream) == false) { return (false); }
            if (this.gps_tow.LoadFromBinary(stream) == false) { return (false); }
            if (this.sv_used_cnt.LoadFromBinary(stream) == false) { return (false); }
            // The array is read in full after the count, in the same order SaveToBinary writes
            // them.
            if (this.sv_used.LoadFromBinary(stream) == false) { return (false); }
            return (true);
        }

        /// <summary> Saves to binary. </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // Items are written in the same order LoadFromBinary reads them. Nothing is returned,
            // so any failure comes only from the items or the stream themselves.
            this.ecef_x.SaveToBinary(stream);
            this.ecef_y.SaveToBinary(stream);
            this.ecef_z.SaveToBinary(stream);
            this.ecef_vel_x.SaveToBinary(stream);
            this.ecef_vel_y.SaveToBinary(stream);
            this.ecef_vel_z.SaveToBinary(stream);
            this.nav_mode.SaveToBinary(stream);
            this.hdop.SaveToBinary(stream);
            this.nav_mode2.SaveToBinary(stream);
            this.gps_week.SaveToBinary(stream);
            this.gps_tow.SaveToBinary(stream);
            this.sv_used_cnt.SaveToBinary(stream);
            // The array is written last, so a stream holding several messages stays aligned only
            // if the array always writes the same number of bytes it later reads.
            this.sv_used.SaveToBinary(stream);
        }

    }
}
