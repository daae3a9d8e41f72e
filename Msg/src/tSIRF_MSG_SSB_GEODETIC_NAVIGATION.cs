/*
 * Holds one geodetic navigation record as 35 typed field objects and converts it between four
 * forms: a fixed 96-byte native buffer, a list of strings, a binary stream, and a list of child
 * items. FromNative and ToNative place each field at a hard-coded byte offset from the start of
 * the buffer. The string and binary routines instead read and write the fields one after another
 * in declaration order, with no offsets. Each load stops at the first field that fails, so earlier
 * fields keep their new values and later ones keep their old ones. Equality compares every field
 * in that same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Msg
{
    /// <summary>
    /// The field declarations below follow the native byte order, and every serializer in this
    /// class walks them in this same order. Adding, removing or moving a field therefore means
    /// changing the offsets in FromNative and ToNative, the size in GetNativeSize, and each
    /// sequential method together.
    /// </summary>
    [DataItemAttribute("Geodetic Navigation Data","")]
    public class tSIRF_MSG_SSB_GEODETIC_NAVIGATION : BaseDataItem
    {
        /// <summary>
        /// First field of the record, read from and written to offset 0 of the native buffer.
        /// </summary>
        [DataItemAttribute("Nav Valid","GPS validity bits; 0 is all valid")]
        public tSIRF_UINT16 nav_valid = new tSIRF_UINT16();
        
        [DataItemAttribute("NAV Type","GPS mode flags")]
        public tSIRF_UINT16 nav_mode = new tSIRF_UINT16();
        
        /// <summary>
        /// Two bytes wide at offset 4. The next field starts at 8, so bytes 6 and 7 of the native
        /// buffer hold no field.
        /// </summary>
        [DataItemAttribute("Extended Week Number","GPS week number in weeks")]
        public tSIRF_UINT16 gps_week = new tSIRF_UINT16();
        
        /// <summary>
        /// Four bytes at offset 8. Like every other 32-bit field in this record, its offset is a
        /// multiple of four. By the attribute's range, the top value of 604,799,000 ms is 604,799
        /// s, one second short of a full week.
        /// </summary>
        [DataItemAttribute("TOW","GPS time of week in 1 ms, 0..604,799,000 ms")]
        public tSIRF_UINT32 gps_tow = new tSIRF_UINT32();
        
        [DataItemAttribute("UTC Year","")]
        public tSIRF_UINT16 utc_year = new tSIRF_UINT16();
        
        [DataItemAttribute("UTC Month","")]
        public tSIRF_UINT8 utc_month = new tSIRF_UINT8();
        
        [DataItemAttribute("UTC Day","")]
        public tSIRF_UINT8 utc_day = new tSIRF_UINT8();
        
        [DataItemAttribute("UTC Hour","")]
        public tSIRF_UINT8 utc_hour = new tSIRF_UINT8();
        
        [DataItemAttribute("UTC Minute","")]
        public tSIRF_UINT8 utc_min = new tSIRF_UINT8();
        
        /// <summary>
        /// The other UTC parts after the year are one byte each at offsets 14 to 17. This one is
        /// two bytes at offset 18, which is why sv_used starts at 20.
        /// </summary>
        [DataItemAttribute("UTC Second","")]
        public tSIRF_UINT16 utc_sec = new tSIRF_UINT16();
        
        /// <summary>
        /// A 32-bit bitmap at offset 20. The count of used satellites is held separately in
        /// sv_used_cnt, and nothing in this class checks that the two agree.
        /// </summary>
        [DataItemAttribute("Satellite ID List","SVs used in fix (bitmap)")]
        public tSIRF_UINT32 sv_used = new tSIRF_UINT32();
        
        /// <summary>
        /// By the attribute's unit, a raw value of 123456789 stands for 12.3456789 degrees. The
        /// class only stores the raw signed integer and does no scaling.
        /// </summary>
        [DataItemAttribute("Latitude","Latitude in 1e-7 degrees,")]
        public tSIRF_INT32 lat = new tSIRF_INT32();
        
        [DataItemAttribute("Longitude","Longitude in 1e-7 degrees,")]
        public tSIRF_INT32 lon = new tSIRF_INT32();
        
        [DataItemAttribute("Altitude from Ellipsoid","Altitude from Ellipsoid in 0.01 meters,")]
        public tSIRF_INT32 alt_ellips = new tSIRF_INT32();
        
        [DataItemAttribute("Altitude from MSL","Altitude from Mean Sea Level in 0.01 meters,")]
        public tSIRF_INT32 alt_msl = new tSIRF_INT32();
        
        /// <summary>
        /// A single byte at offset 40. Byte 41 holds no field, so sog begins at 42, on a two-byte
        /// boundary.
        /// </summary>
        [DataItemAttribute("Map Datum","")]
        public tSIRF_UINT8 datum = new tSIRF_UINT8();
        
        /// <summary>
        /// Unsigned 16-bit, so with the attribute's 0.01 m/s unit the raw value tops out at 65535,
        /// which is 655.35 m/s.
        /// </summary>
        [DataItemAttribute("Speed Over Ground (SOG)","Speed Over Ground in 0.01 meters/sec, 0..65535")]
        public tSIRF_UINT16 sog = new tSIRF_UINT16();
        
        /// <summary>
        /// In 0.01 degrees per its attribute, so a raw 9000 means 90.00 degrees. Stored as an
        /// unsigned two-byte value at offset 44.
        /// </summary>
        [DataItemAttribute("Course Over Ground (COG True)","Heading, from True North in 0.01 degrees,")]
        public tSIRF_UINT16 hdg = new tSIRF_UINT16();
        
        [DataItemAttribute("Magnetic Variation","")]
        public tSIRF_INT16 mag_var = new tSIRF_INT16();
        
        [DataItemAttribute("Climb Rate","")]
        public tSIRF_INT16 climb_rate = new tSIRF_INT16();
        
        [DataItemAttribute("Heading Rate","")]
        public tSIRF_INT16 heading_rate = new tSIRF_INT16();
        
        /// <summary>
        /// The three estimated error fields starting here are four bytes each, at 52, 56 and 60.
        /// The velocity error after them is only two bytes, at 64.
        /// </summary>
        [DataItemAttribute("Estimated Horizontal Position Error","")]
        public tSIRF_UINT32 ehpe = new tSIRF_UINT32();
        
        [DataItemAttribute("Estimated Vertical Position Error","")]
        public tSIRF_UINT32 evpe = new tSIRF_UINT32();
        
        [DataItemAttribute("Estimated Time Error","")]
        public tSIRF_UINT32 ete = new tSIRF_UINT32();
        
        [DataItemAttribute("Estimated Horizontal Velocity Error","")]
        public tSIRF_UINT16 ehve = new tSIRF_UINT16();
        
        /// <summary>
        /// Starts at offset 68 rather than 66. ehve occupies two bytes at 64, and the two unused
        /// bytes after it bring this 32-bit field to a multiple of four.
        /// </summary>
        [DataItemAttribute("Clock Bias","")]
        public tSIRF_UINT32 clk_bias = new tSIRF_UINT32();
        
        [DataItemAttribute("Clock Bias Error","")]
        public tSIRF_UINT32 clk_bias_error = new tSIRF_UINT32();
        
        /// <summary>
        /// The only signed clock field. Its raw value may be negative, while the error field that
        /// follows it is unsigned.
        /// </summary>
        [DataItemAttribute("Clock Drift","")]
        public tSIRF_INT32 clk_offset = new tSIRF_INT32();
        
        [DataItemAttribute("Clock Drift Error","")]
        public tSIRF_UINT32 clk_offset_error = new tSIRF_UINT32();
        
        /// <summary>
        /// Four bytes at 84, followed by a two-byte error at 88 and a two-byte heading error at 90.
        /// Together they fill bytes 84 to 91 without gaps.
        /// </summary>
        [DataItemAttribute("Distance","")]
        public tSIRF_UINT32 distance_travelled = new tSIRF_UINT32();
        
        [DataItemAttribute("Distance error","")]
        public tSIRF_UINT16 distance_travelled_error = new tSIRF_UINT16();
        
        [DataItemAttribute("Heading Error","")]
        public tSIRF_UINT16 heading_error = new tSIRF_UINT16();
        
        /// <summary>
        /// The last three fields are single bytes at offsets 92, 93 and 94, packed without gaps.
        /// Byte 95 is left over, which is where the native size of 96 comes from.
        /// </summary>
        [DataItemAttribute("Number of SVs in Fix","Number of SVs used in fix")]
        public tSIRF_UINT8 sv_used_cnt = new tSIRF_UINT8();
        
        [DataItemAttribute("HDOP","Horizontal Dillution Of Precision")]
        public tSIRF_UINT8 hdop = new tSIRF_UINT8();
        
        [DataItemAttribute("AdditionalModelInfor"," Additional mode information")]
        public tSIRF_UINT8 additional_mode_info = new tSIRF_UINT8();
        
        /// <summary>
        /// Does nothing itself. Every field object is created by its own initializer above, so a
        /// new instance holds whatever those default constructors set.
        /// </summary>
        public tSIRF_MSG_SSB_GEODETIC_NAVIGATION()
        {
        }
        /// <summary>
        /// Copies the record out of a native buffer by handing each field a pointer to its fixed
        /// offset from native. The caller must supply at least 96 readable bytes in this layout.
        /// fullNativeSize is passed unchanged to every field and is not checked here.
        /// </summary>
        public override void FromNative(IntPtr native,int fullNativeSize)
        {
            unsafe
            {
                // Every pointer below is rebuilt from the base address plus a constant, not from
                // the previous pointer. Reordering the calls would therefore not shift any
                // offsets, but each constant must match its field's place in the native layout.
                IntPtr ptr=default(IntPtr);
unsafe
{ ptr = new IntPtr(native.ToPointer());
}
nav_valid.FromNative(ptr,fullNativeSize);
IntPtr ptr2=default(IntPtr);
unsafe
{ ptr2 = new IntPtr(native.ToPointer()) + 2;
}
nav_mode.FromNative(ptr2,fullNativeSize);
IntPtr ptr3=default(IntPtr);
unsafe
{ ptr3 = new IntPtr(native.ToPointer()) + 4;
}
gps_week.FromNative(ptr3,fullNativeSize);
IntPtr ptr4=default(IntPtr);
// Offset 8, not 6: gps_week ends at byte 5, and the four-byte gps_tow is placed on the next
// multiple of four.
unsafe
{ ptr4 = new IntPtr(native.ToPointer()) + 8;
}
gps_tow.FromNative(ptr4,fullNativeSize);
IntPtr ptr5=default(IntPtr);
unsafe
{ ptr5 = new IntPtr(native.ToPointer()) + 12;
}
utc_year.FromNative(ptr5,fullNativeSize);
IntPtr ptr6=default(IntPtr);
unsafe
{ ptr6 = new IntPtr(native.ToPointer()) + 14;
}
utc_month.FromNative(ptr6,fullNativeSize);
IntPtr ptr7=default(IntPtr);
unsafe
{ ptr7 = new IntPtr(native.ToPointer()) + 15;
}
utc_day.FromNative(ptr7,fullNativeSize);
IntPtr ptr8=default(IntPtr);
unsafe
{ ptr8 = new IntPtr(native.ToPointer()) + 16;
}
utc_hour.FromNative(ptr8,fullNativeSize);
IntPtr ptr9=default(IntPtr);
unsafe
{ ptr9 = new IntPtr(native.ToPointer()) + 17;
}
utc_min.FromNative(ptr9,fullNativeSize);
IntPtr ptr10=default(IntPtr);
unsafe
{ ptr10 = new IntPtr(native.ToPointer()) + 18;
}
utc_sec.FromNative(ptr10,fullNativeSize);
IntPtr ptr11=default(IntPtr);
unsafe
{ ptr11 = new IntPtr(native.ToPointer()) + 20;
}
sv_used.FromNative(ptr11,fullNativeSize);
IntPtr ptr12=default(IntPtr);
// Worked offsets: sv_used takes bytes 20 to 23, so lat takes 24 to 27, lon 28 to 31, alt_ellips 32
// to 35 and alt_msl 36 to 39.
unsafe
{ ptr12 = new IntPtr(native.ToPointer()) + 24;
}
lat.FromNative(ptr12,fullNativeSize);
IntPtr ptr13=default(IntPtr);
unsafe
{ ptr13 = new IntPtr(native.ToPointer()) + 28;
}
lon.FromNative(ptr13,fullNativeSize);
IntPtr ptr14=default(IntPtr);
unsafe
{ ptr14 = new IntPtr(native.ToPointer()) + 32;
}
alt_ellips.FromNative(ptr14,fullNativeSize);
IntPtr ptr15=default(IntPtr);
unsafe
{ ptr15 = new IntPtr(native.ToPointer()) + 36;
}
alt_msl.FromNative(ptr15,fullNativeSize);
IntPtr ptr16=default(IntPtr);
unsafe
{ ptr16 = new IntPtr(native.ToPointer()) + 40;
}
datum.FromNative(ptr16,fullNativeSize);
IntPtr ptr17=default(IntPtr);
// Skips byte 41 after the one-byte datum so that the two-byte sog sits on an even offset.
unsafe
{ ptr17 = new IntPtr(native.ToPointer()) + 42;
}
sog.FromNative(ptr17,fullNativeSize);
IntPtr ptr18=default(IntPtr);
unsafe
{ ptr18 = new IntPtr(native.ToPointer()) + 44;
}
hdg.FromNative(ptr18,fullNativeSize);
IntPtr ptr19=default(IntPtr);
unsafe
{ ptr19 = new IntPtr(native.ToPointer()) + 46;
}
mag_var.FromNative(ptr19,fullNativeSize);
IntPtr ptr20=default(IntPtr);
unsafe
{ ptr20 = new IntPtr(native.ToPointer()) + 48;
}
climb_rate.FromNative(ptr20,fullNativeSize);
IntPtr ptr21=default(IntPtr);
unsafe
{ ptr21 = new IntPtr(native.ToPointer()) + 50;
}
heading_rate.FromNative(ptr21,fullNativeSize);
IntPtr ptr22=default(IntPtr);
unsafe
{ ptr22 = new IntPtr(native.ToPointer()) + 52;
}
ehpe.FromNative(ptr22,fullNativeSize);
IntPtr ptr23=default(IntPtr);
unsafe
{ ptr23 = new IntPtr(native.ToPointer()) + 56;
}
evpe.FromNative(ptr23,fullNativeSize);
IntPtr ptr24=default(IntPtr);
unsafe
{ ptr24 = new IntPtr(native.ToPointer()) + 60;
}
ete.FromNative(ptr24,fullNativeSize);
IntPtr ptr25=default(IntPtr);
unsafe
{ ptr25 = new IntPtr(native.ToPointer()) + 64;
}
ehve.FromNative(ptr25,fullNativeSize);
IntPtr ptr26=default(IntPtr);
// Offset 68 leaves bytes 66 and 67, after ehve, unused.
unsafe
{ ptr26 = new IntPtr(native.ToPointer()) + 68;
}
clk_bias.FromNative(ptr26,fullNativeSize);
IntPtr ptr27=default(IntPtr);
unsafe
{ ptr27 = new IntPtr(native.ToPointer()) + 72;
}
clk_bias_error.FromNative(ptr27,fullNativeSize);
IntPtr ptr28=default(IntPtr);
unsafe
{ ptr28 = new IntPtr(native.ToPointer()) + 76;
}
clk_offset.FromNative(ptr28,fullNativeSize);
IntPtr ptr29=default(IntPtr);
unsafe
{ ptr29 = new IntPtr(native.ToPointer()) + 80;
}
clk_offset_error.FromNative(ptr29,fullNativeSize);
IntPtr ptr30=default(IntPtr);
unsafe
{ ptr30 = new IntPtr(native.ToPointer()) + 84;
}
distance_travelled.FromNative(ptr30,fullNativeSize);
IntPtr ptr31=default(IntPtr);
unsafe
{ ptr31 = new IntPtr(native.ToPointer()) + 88;
}
distance_travelled_error.FromNative(ptr31,fullNativeSize);
IntPtr ptr32=default(IntPtr);
unsafe
{ ptr32 = new IntPtr(native.ToPointer()) + 90;
}
heading_error.FromNative(ptr32,fullNativeSize);
IntPtr ptr33=default(IntPtr);
unsafe
{ ptr33 = new IntPtr(native.ToPointer()) + 92;
}
sv_used_cnt.FromNative(ptr33,fullNativeSize);
IntPtr ptr34=default(IntPtr);
unsafe
{ ptr34 = new IntPtr(native.ToPointer()) + 93;
}
hdop.FromNative(ptr34,fullNativeSize);
IntPtr ptr35=default(IntPtr);
// Last field, one byte at 94. No field is read from byte 95.
unsafe
{ ptr35 = new IntPtr(native.ToPointer()) + 94;
}
additional_mode_info.FromNative(ptr35,fullNativeSize);
}
}
/// <summary>
/// Mirrors FromNative with identical offsets, writing each field into the buffer at native. The
/// buffer must be at least GetNativeSize() bytes long. No field is placed at bytes 6 to 7, 41, 66
/// to 67 or 95, so this method does not address them.
/// </summary>
public override void ToNative(IntPtr native)
{
unsafe
{
// Any offset changed in FromNative has to be changed here too. Otherwise a record read and then
// written back would have its fields moved.
IntPtr ptr=default(IntPtr);
unsafe
{ ptr = new IntPtr(native.ToPointer());
}
nav_valid.ToNative(ptr);
IntPtr ptr2=default(IntPtr);
unsafe
{ ptr2 = new IntPtr(native.ToPointer()) + 2;
}
nav_mode.ToNative(ptr2);
IntPtr ptr3=default(IntPtr);
unsafe
{ ptr3 = new IntPtr(native.ToPointer()) + 4;
}
gps_week.ToNative(ptr3);
IntPtr ptr4=default(IntPtr);
unsafe
{ ptr4 = new IntPtr(native.ToPointer()) + 8;
}
gps_tow.ToNative(ptr4);
IntPtr ptr5=default(IntPtr);
unsafe
{ ptr5 = new IntPtr(native.ToPointer()) + 12;
}
utc_year.ToNative(ptr5);
IntPtr ptr6=default(IntPtr);
unsafe
{ ptr6 = new IntPtr(native.ToPointer()) + 14;
}
utc_month.ToNative(ptr6);
IntPtr ptr7=default(IntPtr);
unsafe
{ ptr7 = new IntPtr(native.ToPointer()) + 15;
}
utc_day.ToNative(ptr7);
IntPtr ptr8=default(IntPtr);
unsafe
{ ptr8 = new IntPtr(native.ToPointer()) + 16;
}
utc_hour.ToNative(ptr8);
IntPtr ptr9=default(IntPtr);
unsafe
{ ptr9 = new IntPtr(native.ToPointer()) + 17;
}
utc_min.ToNative(ptr9);
IntPtr ptr10=default(IntPtr);
unsafe
{ ptr10 = new IntPtr(native.ToPointer()) + 18;
}
utc_sec.ToNative(ptr10);
IntPtr ptr11=default(IntPtr);
unsafe
{ ptr11 = new IntPtr(native.ToPointer()) + 20;
}
sv_used.ToNative(ptr11);
IntPtr ptr12=default(IntPtr);
unsafe
{ ptr12 = new IntPtr(native.ToPointer()) + 24;
}
lat.ToNative(ptr12);
IntPtr ptr13=default(IntPtr);
unsafe
{ ptr13 = new IntPtr(native.ToPointer()) + 28;
}
lon.ToNative(ptr13);
IntPtr ptr14=default(IntPtr);
unsafe
{ ptr14 = new IntPtr(native.ToPointer()) + 32;
}
alt_ellips.ToNative(ptr14);
IntPtr ptr15=default(IntPtr);
unsafe
{ ptr15 = new IntPtr(native.ToPointer()) + 36;
}
alt_msl.ToNative(ptr15);
IntPtr ptr16=default(IntPtr);
unsafe
{ ptr16 = new IntPtr(native.ToPointer()) + 40;
}
datum.ToNative(ptr16);
IntPtr ptr17=default(IntPtr);
unsafe
{ ptr17 = new IntPtr(native.ToPointer()) + 42;
}
sog.ToNative(ptr17);
IntPtr ptr18=default(IntPtr);
unsafe
{ ptr18 = new IntPtr(native.ToPointer()) + 44;
}
hdg.ToNative(ptr18);
IntPtr ptr19=default(IntPtr);
unsafe
{ ptr19 = new IntPtr(native.ToPointer()) + 46;
}
mag_var.ToNative(ptr19);
IntPtr ptr20=default(IntPtr);
unsafe
{ ptr20 = new IntPtr(native.ToPointer()) + 48;
}
climb_rate.ToNative(ptr20);
IntPtr ptr21=default(IntPtr);
unsafe
{ ptr21 = new IntPtr(native.ToPointer()) + 50;
}
heading_rate.ToNative(ptr21);
IntPtr ptr22=default(IntPtr);
unsafe
{ ptr22 = new IntPtr(native.ToPointer()) + 52;
}
ehpe.ToNative(ptr22);
IntPtr ptr23=default(IntPtr);
unsafe
{ ptr23 = new IntPtr(native.ToPointer()) + 56;
}
evpe.ToNative(ptr23);
IntPtr ptr24=default(IntPtr);
unsafe
{ ptr24 = new IntPtr(native.ToPointer()) + 60;
}
ete.ToNative(ptr24);
IntPtr ptr25=default(IntPtr);
unsafe
{ ptr25 = new IntPtr(native.ToPointer()) + 64;
}
ehve.ToNative(ptr25);
IntPtr ptr26=default(IntPtr);
unsafe
{ ptr26 = new IntPtr(native.ToPointer()) + 68;
}
clk_bias.ToNative(ptr26);
IntPtr ptr27=default(IntPtr);
unsafe
{ ptr27 = new IntPtr(native.ToPointer()) + 72;
}
clk_bias_error.ToNative(ptr27);
IntPtr ptr28=default(IntPtr);
unsafe
{ ptr28 = new IntPtr(native.ToPointer()) + 76;
}
clk_offset.ToNative(ptr28);
IntPtr ptr29=default(IntPtr);
unsafe
{ ptr29 = new IntPtr(native.ToPointer()) + 80;
}
clk_offset_error.ToNative(ptr29);
IntPtr ptr30=default(IntPtr);
unsafe
{ ptr30 = new IntPtr(native.ToPointer()) + 84;
}
distance_travelled.ToNative(ptr30);
IntPtr ptr31=default(IntPtr);
unsafe
{ ptr31 = new IntPtr(native.ToPointer()) + 88;
}
distance_travelled_error.ToNative(ptr31);
IntPtr ptr32=default(IntPtr);
unsafe
{ ptr32 = new IntPtr(native.ToPointer()) + 90;
}
heading_error.ToNative(ptr32);
IntPtr ptr33=default(IntPtr);
unsafe
{ ptr33 = new IntPtr(native.ToPointer()) + 92;
}
sv_used_cnt.ToNative(ptr33);
IntPtr ptr34=default(IntPtr);
unsafe
{ ptr34 = new IntPtr(native.ToPointer()) + 93;
}
hdop.ToNative(ptr34);
IntPtr ptr35=default(IntPtr);
unsafe
{ ptr35 = new IntPtr(native.ToPointer()) + 94;
}
additional_mode_info.ToNative(ptr35);
}
}
        /// <summary>
        /// Derived from the layout: the last field ends at byte 94, and one more byte brings the
        /// total to 96, a multiple of four, the widest field width.
        /// </summary>
        public override int GetNativeSize()
        {
            return 96;
        }
        /// <summary>
        /// Reads the 35 fields in declaration order from strings, passing the same index pointer to
        /// every call. Whatever position one field leaves in *index is where the next field starts,
        /// and the caller sees the final position after return. On the first false result the
        /// method returns false at once, leaving earlier fields updated and later fields untouched.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings,int* index)
        {
unsafe
{
// Each field is called through the SimpleDataItem type. The order matches SaveToStringList, so a
// saved list reloads into the same fields.
if (!((SimpleDataItem)nav_valid).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)nav_mode).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)gps_week).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)gps_tow).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_year).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_month).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_day).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_hour).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_min).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)utc_sec).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)sv_used).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)lat).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)lon).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)alt_ellips).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)alt_msl).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)datum).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)sog).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)hdg).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)mag_var).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)climb_rate).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)heading_rate).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)ehpe).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)evpe).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)ete).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)ehve).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)clk_bias).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)clk_bias_error).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)clk_offset).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)clk_offset_error).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)distance_travelled).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)distance_travelled_error).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)heading_error).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)sv_used_cnt).LoadFromStringList(strings,index))
{
return false;
}
if (!((SimpleDataItem)hdop).LoadFromStringList(strings,index))
{
return false;
}
// The last field needs no early exit: its own result becomes the result of the whole load.
return ((SimpleDataItem)additional_mode_info).LoadFromStringList(strings,index);
}
}
        /// <summary>
        /// Hands strings to each field in the same order that LoadFromStringList consumes them.
        /// Nothing in this method clears the list first, so any earlier content stays ahead of this
        /// record.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
((SimpleDataItem)nav_valid).SaveToStringList(strings);
((SimpleDataItem)nav_mode).SaveToStringList(strings);
((SimpleDataItem)gps_week).SaveToStringList(strings);
((SimpleDataItem)gps_tow).SaveToStringList(strings);
((SimpleDataItem)utc_year).SaveToStringList(strings);
((SimpleDataItem)utc_month).SaveToStringList(strings);
((SimpleDataItem)utc_day).SaveToStringList(strings);
((SimpleDataItem)utc_hour).SaveToStringList(strings);
((SimpleDataItem)utc_min).SaveToStringList(strings);
((SimpleDataItem)utc_sec).SaveToStringList(strings);
((SimpleDataItem)sv_used).SaveToStringList(strings);
((SimpleDataItem)lat).SaveToStringList(strings);
((SimpleDataItem)lon).SaveToStringList(strings);
((SimpleDataItem)alt_ellips).SaveToStringList(strings);
((SimpleDataItem)alt_msl).SaveToStringList(strings);
((SimpleDataItem)datum).SaveToStringList(strings);
((SimpleDataItem)sog).SaveToStringList(strings);
((SimpleDataItem)hdg).SaveToStringList(strings);
((SimpleDataItem)mag_var).SaveToStringList(strings);
((SimpleDataItem)climb_rate).SaveToStringList(strings);
((SimpleDataItem)heading_rate).SaveToStringList(strings);
((SimpleDataItem)ehpe).SaveToStringList(strings);
((SimpleDataItem)evpe).SaveToStringList(strings);
((SimpleDataItem)ete).SaveToStringList(strings);
((SimpleDataItem)ehve).SaveToStringList(strings);
((SimpleDataItem)clk_bias).SaveToStringList(strings);
((SimpleDataItem)clk_bias_error).SaveToStringList(strings);
((SimpleDataItem)clk_offset).SaveToStringList(strings);
((SimpleDataItem)clk_offset_error).SaveToStringList(strings);
((SimpleDataItem)distance_travelled).SaveToStringList(strings);
((SimpleDataItem)distance_travelled_error).SaveToStringList(strings);
((SimpleDataItem)heading_error).SaveToStringList(strings);
((SimpleDataItem)sv_used_cnt).SaveToStringList(strings);
((SimpleDataItem)hdop).SaveToStringList(strings);
((SimpleDataItem)additional_mode_info).SaveToStringList(strings);
}
        /// <summary>
        /// Two records are equal only when obj is this type (or derived from it) and every one of
        /// the 35 fields reports equal. Fields are checked in declaration order, stopping at the
        /// first difference.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // The as cast gives null both for a null obj and for an object of another type, so
            // both cases reach the same false result below.
            tSIRF_MSG_SSB_GEODETIC_NAVIGATION msg = obj as tSIRF_MSG_SSB_GEODETIC_NAVIGATION;
unsafe
{
// check for null
  if (msg == null)
  {
    return false;
  }
// check all the data fields for equality
if (!nav_valid.Equals(msg.nav_valid))
{
return false;
}
if (!nav_mode.Equals(msg.nav_mode))
{
return false;
}
if (!gps_week.Equals(msg.gps_week))
{
return false;
}
if (!gps_tow.Equals(msg.gps_tow))
{
return false;
}
if (!utc_year.Equals(msg.utc_year))
{
return false;
}
if (!utc_month.Equals(msg.utc_month))
{
return false;
}
if (!utc_day.Equals(msg.utc_day))
{
return false;
}
if (!utc_hour.Equals(msg.utc_hour))
{
return false;
}
if (!utc_min.Equals(msg.utc_min))
{
return false;
}
if (!utc_sec.Equals(msg.utc_sec))
{
return false;
}
if (!sv_used.Equals(msg.sv_used))
{
return false;
}
if (!lat.Equals(msg.lat))
{
return false;
}
if (!lon.Equals(msg.lon))
{
return false;
}
if (!alt_ellips.Equals(msg.alt_ellips))
{
return false;
}
if (!alt_msl.Equals(msg.alt_msl))
{
return false;
}
if (!datum.Equals(msg.datum))
{
return false;
}
if (!sog.Equals(msg.sog))
{
return false;
}
if (!hdg.Equals(msg.hdg))
{
return false;
}
if (!mag_var.Equals(msg.mag_var))
{
return false;
}
if (!climb_rate.Equals(msg.climb_rate))
{
return false;
}
if (!heading_rate.Equals(msg.heading_rate))
{
return false;
}
if (!ehpe.Equals(msg.ehpe))
{
return false;
}
if (!evpe.Equals(msg.evpe))
{
return false;
}
if (!ete.Equals(msg.ete))
{
return false;
}
if (!ehve.Equals(msg.ehve))
{
return false;
}
if (!clk_bias.Equals(msg.clk_bias))
{
return false;
}
if (!clk_bias_error.Equals(msg.clk_bias_error))
{
return false;
}
if (!clk_offset.Equals(msg.clk_offset))
{
return false;
}
if (!clk_offset_error.Equals(msg.clk_offset_error))
{
return false;
}
if (!distance_travelled.Equals(msg.distance_travelled))
{
return false;
}
if (!distance_travelled_error.Equals(msg.distance_travelled_error))
{
return false;
}
if (!heading_error.Equals(msg.heading_error))
{
return false;
}
if (!sv_used_cnt.Equals(msg.sv_used_cnt))
{
return false;
}
if (!hdop.Equals(msg.hdop))
{
return false;
}
// Once all earlier fields have matched, the last field decides the result.
return additional_mode_info.Equals(msg.additional_mode_info);
}
        }
        /// <summary>
        /// Builds a new list on every call, holding the fields in the same declaration order as the
        /// native and serialized forms. Adding to or removing from the returned list does not
        /// change which fields this record holds.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> items = new List<BaseDataItem>();
items.Add(nav_valid);
items.Add(nav_mode);
items.Add(gps_week);
items.Add(gps_tow);
items.Add(utc_year);
items.Add(utc_month);
items.Add(utc_day);
items.Add(utc_hour);
items.Add(utc_min);
items.Add(utc_sec);
items.Add(sv_used);
items.Add(lat);
items.Add(lon);
items.Add(alt_ellips);
items.Add(alt_msl);
items.Add(datum);
items.Add(sog);
items.Add(hdg);
items.Add(mag_var);
items.Add(climb_rate);
items.Add(heading_rate);
items.Add(ehpe);
items.Add(evpe);
items.Add(ete);
items.Add(ehve);
items.Add(clk_bias);
items.Add(clk_bias_error);
items.Add(clk_offset);
items.Add(clk_offset_error);
items.Add(distance_travelled);
items.Add(distance_travelled_error);
items.Add(heading_error);
items.Add(sv_used_cnt);
items.Add(hdop);
items.Add(additional_mode_info);
return items;
}
        /// <summary>
        /// Reads the fields one after another from stream. This method adds no offsets or padding
        /// between them, unlike FromNative. It returns false on the first field that fails, leaving
        /// later fields as they were.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!nav_valid.LoadFromBinary(stream))
            {
                return false;
            }
            if (!nav_mode.LoadFromBinary(stream))
            {
                return false;
            }
            if (!gps_week.LoadFromBinary(stream))
            {
                return false;
            }
            if (!gps_tow.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_year.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_month.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_day.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_hour.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_min.LoadFromBinary(stream))
            {
                return false;
            }
            if (!utc_sec.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_used.LoadFromBinary(stream))
            {
                return false;
            }
            if (!lat.LoadFromBinary(stream))
            {
                return false;
            }
            if (!lon.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alt_ellips.LoadFromBinary(stream))
            {
                return false;
            }
            if (!alt_msl.LoadFromBinary(stream))
            {
                return false;
            }
            if (!datum.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sog.LoadFromBinary(stream))
            {
                return false;
            }
            if (!hdg.LoadFromBinary(stream))
            {
                return false;
            }
            if (!mag_var.LoadFromBinary(stream))
            {
                return false;
            }
            if (!climb_rate.LoadFromBinary(stream))
            {
                return false;
            }
            if (!heading_rate.LoadFromBinary(stream))
            {
                return false;
            }
            if (!ehpe.LoadFromBinary(stream))
            {
                return false;
            }
            if (!evpe.LoadFromBinary(stream))
            {
                return false;
            }
            if (!ete.LoadFromBinary(stream))
            {
                return false;
            }
            if (!ehve.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clk_bias.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clk_bias_error.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clk_offset.LoadFromBinary(stream))
            {
                return false;
            }
            if (!clk_offset_error.LoadFromBinary(stream))
            {
                return false;
            }
            if (!distance_travelled.LoadFromBinary(stream))
            {
                return false;
            }
            if (!distance_travelled_error.LoadFromBinary(stream))
            {
                return false;
            }
            if (!heading_error.LoadFromBinary(stream))
            {
                return false;
            }
            if (!sv_used_cnt.LoadFromBinary(stream))
            {
                return false;
            }
            if (!hdop.LoadFromBinary(stream))
            {
                return false;
            }
            // The final field's result is the result of the whole read.
            return additional_mode_info.LoadFromBinary(stream);
        }
        /// <summary>
        /// Writes the fields in the same order LoadFromBinary reads them, which lets a saved record
        /// be read back field for field. The method is void, so it reports no result to the caller.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
nav_valid.SaveToBinary(stream);
nav_mode.SaveToBinary(stream);
gps_week.SaveToBinary(stream);
gps_tow.SaveToBinary(stream);
utc_year.SaveToBinary(stream);
utc_month.SaveToBinary(stream);
utc_day.SaveToBinary(stream);
utc_hour.SaveToBinary(stream);
utc_min.SaveToBinary(stream);
utc_sec.SaveToBinary(stream);
sv_used.SaveToBinary(stream);
lat.SaveToBinary(stream);
lon.SaveToBinary(stream);
alt_ellips.SaveToBinary(stream);
alt_msl.SaveToBinary(stream);
datum.SaveToBinary(stream);
sog.SaveToBinary(stream);
hdg.SaveToBinary(stream);
mag_var.SaveToBinary(stream);
climb_rate.SaveToBinary(stream);
heading_rate.SaveToBinary(stream);
ehpe.SaveToBinary(stream);
evpe.SaveToBinary(stream);
ete.SaveToBinary(stream);
ehve.SaveToBinary(stream);
clk_bias.SaveToBinary(stream);
clk_bias_error.SaveToBinary(stream);
clk_offset.SaveToBinary(stream);
clk_offset_error.SaveToBinary(stream);
distance_travelled.SaveToBinary(stream);
distance_travelled_error.SaveToBinary(stream);
heading_error.SaveToBinary(stream);
sv_used_cnt.SaveToBinary(stream);
hdop.SaveToBinary(stream);
// The last field written, matching the last one read in LoadFromBinary.
additional_mode_info.SaveToBinary(stream);
}
    }
}
