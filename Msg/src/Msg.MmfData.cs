/*
 * Defines three fixed-layout message records and copies each of them, field by field, between
 * managed objects, native memory, a list of strings and a binary stream. Each record maps its
 * fields to fixed byte offsets in a native block. Every conversion method visits the fields in
 * declaration order and hands the work to each field's own method of the same name.
 * tMIVOMEX_MSG_SSB_MMF_DATA nests a three-element array of tMIVOMEX_MSG_SSB_MMF_DATA_SET at offset
 * 8, so its layout and size depend on the set's 28-byte size. In the string and binary forms a
 * field is matched only by its position in the sequence, so the save and load orders must stay
 * identical.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /****************************************************************/
    /* Structure definitions */

    /******************************/
    // DR Input MMF Data
    [DataItem("DR Input MMF Data", "")]
    public class tMIVOMEX_MSG_SSB_MMF_DATA_SET : BaseDataItem
    {
        /* OFFSET = 0 SIZE = 4 */
        [DataItem("", "deg; scaling 1e-7")]
        public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();
        /* OFFSET = 4 SIZE = 4 */
        [DataItem("", "deg; scaling 1e-7")]
        public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();
        /* OFFSET = 8 SIZE = 4 */
        [DataItem("", "m;   scaling 0.01")]
        public tMIVOMEX_UINT32 horiz_pos_uncert = new tMIVOMEX_UINT32();
        /* OFFSET = 12 SIZE = 4 */
        [DataItem("", "m;   scaling 0.1")]
        public tMIVOMEX_INT32 alt_ellips = new tMIVOMEX_INT32();
        /* OFFSET = 16 SIZE = 4 */
        [DataItem("", "m;   scaling 0.1")]
        public tMIVOMEX_UINT32 vert_pos_uncert = new tMIVOMEX_UINT32();
        /* OFFSET = 20 SIZE = 2 */
        [DataItem("", "deg; scaling 0.01")]
        public tMIVOMEX_UINT16 heading = new tMIVOMEX_UINT16();
        /* OFFSET = 22 SIZE = 2 */
        [DataItem("", "deg; scaling 0.01")]
        public tMIVOMEX_UINT16 heading_uncert = new tMIVOMEX_UINT16();
        /* OFFSET = 24 SIZE = 2 */
        public tMIVOMEX_UINT16 reserved = new tMIVOMEX_UINT16();
        /* OFFSET = 26 SIZE = 2 */
        
        public tMIVOMEX_MSG_SSB_MMF_DATA_SET()
        {
        }

        /// <summary>
        /// Reads each field from its offset within the native block that starts at native.
        /// fullNativeSize is passed unchanged to every field and is not checked here. The caller
        /// must supply at least GetNativeSize(), 28 bytes, of readable memory. Raw values keep
        /// their scaled integer form: a lat of 473977000 at scaling 1e-7 stands for 47.3977
        /// degrees, and a horiz_pos_uncert of 1250 at scaling 0.01 stands for 12.50 m.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr lat_intPtr_992625148 = new System.IntPtr((void*)native);
            // Offset 0 needs no addition, so the pointer is native itself.
            this.lat.FromNative(lat_intPtr_992625148, fullNativeSize);
            /* OFFSET = 4 SIZE = 4 */
            IntPtr lon_intPtr_797465388 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            // Each later offset is added to native as a 64-bit integer and then turned back into a
            // pointer. These offsets must match the ones used in ToNative.
            this.lon.FromNative(lon_intPtr_797465388, fullNativeSize);
            /* OFFSET = 8 SIZE = 4 */
            IntPtr horiz_pos_uncert_intPtr_30339030 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            this.horiz_pos_uncert.FromNative(horiz_pos_uncert_intPtr_30339030, fullNativeSize);
            /* OFFSET = 12 SIZE = 4 */
            IntPtr alt_ellips_intPtr_1030836450 = new System.IntPtr((void*)((System.Int64)(native) + 12));
            // alt_ellips is signed, so negative heights come back as negative raw values; for
            // example, -125 at scaling 0.1 is -12.5 m.
            this.alt_ellips.FromNative(alt_ellips_intPtr_1030836450, fullNativeSize);
            /* OFFSET = 16 SIZE = 4 */
            IntPtr vert_pos_uncert_intPtr_668151604 = new System.IntPtr((void*)((System.Int64)(native) + 16));
            this.vert_pos_uncert.FromNative(vert_pos_uncert_intPtr_668151604, fullNativeSize);
            /* OFFSET = 20 SIZE = 2 */
            IntPtr heading_intPtr_458409328 = new System.IntPtr((void*)((System.Int64)(native) + 20));
            // heading and heading_uncert are 16-bit, so at scaling 0.01 the largest raw value,
            // 65535, stands for 655.35 degrees.
            this.heading.FromNative(heading_intPtr_458409328, fullNativeSize);
            /* OFFSET = 22 SIZE = 2 */
            IntPtr heading_uncert_intPtr_1023388116 = new System.IntPtr((void*)((System.Int64)(native) + 22));
            this.heading_uncert.FromNative(heading_uncert_intPtr_1023388116, fullNativeSize);
            /* OFFSET = 24 SIZE = 2 */
            IntPtr reserved_intPtr_381412164 = new System.IntPtr((void*)((System.Int64)(native) + 24));
            // reserved covers bytes 24 and 25. Bytes 26 and 27 of the 28-byte block are not read
            // here and are not written by ToNative.
            this.reserved.FromNative(reserved_intPtr_381412164, fullNativeSize);

        }

        /// <summary>
        /// Writes each field to the same offset FromNative reads it from, so a block written here
        /// and read back yields equal fields. The destination must hold at least 28 writable bytes,
        /// and the two trailing bytes after reserved keep whatever they held before.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr lat_intPtr_992625148 = new System.IntPtr((void*)native);
            this.lat.ToNative(lat_intPtr_992625148);
            /* OFFSET = 4 SIZE = 4 */
            IntPtr lon_intPtr_797465388 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            this.lon.ToNative(lon_intPtr_797465388);
            /* OFFSET = 8 SIZE = 4 */
            IntPtr horiz_pos_uncert_intPtr_30339030 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            this.horiz_pos_uncert.ToNative(horiz_pos_uncert_intPtr_30339030);
            /* OFFSET = 12 SIZE = 4 */
            IntPtr alt_ellips_intPtr_1030836450 = new System.IntPtr((void*)((System.Int64)(native) + 12));
            this.alt_ellips.ToNative(alt_ellips_intPtr_1030836450);
            /* OFFSET = 16 SIZE = 4 */
            IntPtr vert_pos_uncert_intPtr_668151604 = new System.IntPtr((void*)((System.Int64)(native) + 16));
            this.vert_pos_uncert.ToNative(vert_pos_uncert_intPtr_668151604);
            /* OFFSET = 20 SIZE = 2 */
            IntPtr heading_intPtr_458409328 = new System.IntPtr((void*)((System.Int64)(native) + 20));
            this.heading.ToNative(heading_intPtr_458409328);
            /* OFFSET = 22 SIZE = 2 */
            IntPtr heading_uncert_intPtr_1023388116 = new System.IntPtr((void*)((System.Int64)(native) + 22));
            this.heading_uncert.ToNative(heading_uncert_intPtr_1023388116);
            /* OFFSET = 24 SIZE = 2 */
            IntPtr reserved_intPtr_381412164 = new System.IntPtr((void*)((System.Int64)(native) + 24));
            this.reserved.ToNative(reserved_intPtr_381412164);
        }

        /// <summary>
        /// The 28 covers the 26 bytes of fields plus two trailing bytes, making a multiple of 4.
        /// tMIVOMEX_MSG_SSB_MMF_DATA uses this size in its 3 * 28 array layout and in its total of
        /// 92.
        /// </summary>
        public override int GetNativeSize()
        {
            return 28;
        }

        /// <summary>
        /// Loads the fields in declaration order, starting at index in strings. Each field advances
        /// the shared index past what it consumed, so the next field starts where the previous one
        /// ended. At the first failure it returns false at once: fields already loaded keep their
        /// new values, index has moved partway, and the remaining fields are unchanged.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            // This order must match SaveToStringList so that a saved list loads back into the same
            // fields.
            if (this.lat.LoadFromStringList(strings, ref index) == false) return false;
            if (this.lon.LoadFromStringList(strings, ref index) == false) return false;
            if (this.horiz_pos_uncert.LoadFromStringList(strings, ref index) == false) return false;
            if (this.alt_ellips.LoadFromStringList(strings, ref index) == false) return false;
            if (this.vert_pos_uncert.LoadFromStringList(strings, ref index) == false) return false;
            if (this.heading.LoadFromStringList(strings, ref index) == false) return false;
            if (this.heading_uncert.LoadFromStringList(strings, ref index) == false) return false;
            if (this.reserved.LoadFromStringList(strings, ref index) == false) return false;
            return true;
        }

        /// <summary>
        /// Appends each field's text to strings in the order LoadFromStringList reads it, with one
        /// call per field and eight calls in all. Nothing is written here for the two trailing
        /// padding bytes.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.lat.SaveToStringList(strings);
            this.lon.SaveToStringList(strings);
            this.horiz_pos_uncert.SaveToStringList(strings);
            this.alt_ellips.SaveToStringList(strings);
            this.vert_pos_uncert.SaveToStringList(strings);
            this.heading.SaveToStringList(strings);
            this.heading_uncert.SaveToStringList(strings);
            this.reserved.SaveToStringList(strings);
        }


        /// <summary>
        /// Two sets are equal only when all eight fields match under each field's own Equals. The
        /// padding bytes take no part in the comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The as cast yields null for a null argument or an object of another type, so both
            // cases return false instead of throwing.
            tMIVOMEX_MSG_SSB_MMF_DATA_SET o = obj as tMIVOMEX_MSG_SSB_MMF_DATA_SET;
            if (o == null)
            {        
                return false;
            }
            // Comparison stops at the first mismatch. The order of the checks decides only which
            // field ends the comparison, not the result.
            if (!this.lat.Equals(o.lat)) return false;
            if (!this.lon.Equals(o.lon)) return false;
            if (!this.horiz_pos_uncert.Equals(o.horiz_pos_uncert)) return false;
            if (!this.alt_ellips.Equals(o.alt_ellips)) return false;
            if (!this.vert_pos_uncert.Equals(o.vert_pos_uncert)) return false;
            if (!this.heading.Equals(o.heading)) return false;
            if (!this.heading_uncert.Equals(o.heading_uncert)) return false;
            if (!this.reserved.Equals(o.reserved)) return false;
            return true;
        }

        /// <summary>
        /// Returns a new list on each call, holding the eight fields in the same declaration order
        /// that every conversion method uses.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.lat);
            list.Add(this.lon);
            list.Add(this.horiz_pos_uncert);
            list.Add(this.alt_ellips);
            list.Add(this.vert_pos_uncert);
            list.Add(this.heading);
            list.Add(this.heading_uncert);
            list.Add(this.reserved);
            return list;
        }

        /// <summary>
        /// Reads the fields from stream one after another and skips nothing for the native padding,
        /// so the binary form follows the fields' own sizes rather than the native offsets. It
        /// stops at the first failing field; earlier fields stay updated and the stream stays
        /// advanced past them.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (this.lat.LoadFromBinary(stream) == false) return false;
            if (this.lon.LoadFromBinary(stream) == false) return false;
            if (this.horiz_pos_uncert.LoadFromBinary(stream) == false) return false;
            if (this.alt_ellips.LoadFromBinary(stream) == false) return false;
            if (this.vert_pos_uncert.LoadFromBinary(stream) == false) return false;
            if (this.heading.LoadFromBinary(stream) == false) return false;
            if (this.heading_uncert.LoadFromBinary(stream) == false) return false;
            if (this.reserved.LoadFromBinary(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Writes the fields in the order LoadFromBinary reads them. No bytes are written here for
        /// the native padding.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.lat.SaveToBinary(stream);
            this.lon.SaveToBinary(stream);
            this.horiz_pos_uncert.SaveToBinary(stream);
            this.alt_ellips.SaveToBinary(stream);
            this.vert_pos_uncert.SaveToBinary(stream);
            this.heading.SaveToBinary(stream);
            this.heading_uncert.SaveToBinary(stream);
            this.reserved.SaveToBinary(stream);
        }
    };

    /******************************/
    // DR Input MMF Data
    [DataItem("DR Input MMF Data", "")]
    public class tMIVOMEX_MSG_SSB_MMF_DATA : BaseDataItem
    {
        /* OFFSET = 0 SIZE = 4 */
        [DataItem("RefGpsTow", "GPS TOW (sec; scaling 1e-3) for the")]
        public tMIVOMEX_UINT32 gps_tow_reference = new tMIVOMEX_UINT32();
        /* OFFSET = 4 SIZE = 1 */
        [DataItem("NumValidDataSets", "1 to 3")]
        public tMIVOMEX_UINT8 num_of_data_sets = new tMIVOMEX_UINT8();
        /* OFFSET = 5 SIZE = 1 */
        [DataItem("UseDataBitmap", "Bit 0 = 1: Position Forced")]
        public tMIVOMEX_UINT8 control = new tMIVOMEX_UINT8();
        /* OFFSET = 6 SIZE = 2 */
        public ArrayType<tMIVOMEX_MSG_SSB_MMF_DATA_SET> mmf_data = new ArrayType<tMIVOMEX_MSG_SSB_MMF_DATA_SET>(3);
        /* OFFSET = 8 SIZE = 3 * 28 */
        
        public tMIVOMEX_MSG_SSB_MMF_DATA()
        {
        }

        /// <summary>
        /// Reads the three header fields and then the three-element set array from the native
        /// block. The array starts at offset 8, after two unused bytes at 6 and 7, and covers 3 *
        /// 28 = 84 bytes, ending at byte 92.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr gps_tow_reference_intPtr_176609222 = new System.IntPtr((void*)native);
            this.gps_tow_reference.FromNative(gps_tow_reference_intPtr_176609222, fullNativeSize);
            /* OFFSET = 4 SIZE = 1 */
            IntPtr num_of_data_sets_intPtr_15044002 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            // num_of_data_sets is copied like any other byte. It is never passed to mmf_data, so
            // the array conversion cannot depend on how many sets it claims are valid.
            this.num_of_data_sets.FromNative(num_of_data_sets_intPtr_15044002, fullNativeSize);
            /* OFFSET = 5 SIZE = 1 */
            IntPtr control_intPtr_16786808 = new System.IntPtr((void*)((System.Int64)(native) + 5));
            // control is copied as a raw byte, and this class does not interpret its bits.
            this.control.FromNative(control_intPtr_16786808, fullNativeSize);
            /* OFFSET = 8 SIZE = 3 * 28 */
            IntPtr mmf_data_intPtr_534203178 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            // The array begins at offset 8, not 6, because bytes 6 and 7 are skipped.
            this.mmf_data.FromNative(mmf_data_intPtr_534203178, fullNativeSize);

        }

        /// <summary>
        /// Writes to the same offsets FromNative reads from. Bytes 6 and 7 of the destination are
        /// not written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr gps_tow_reference_intPtr_176609222 = new System.IntPtr((void*)native);
            this.gps_tow_reference.ToNative(gps_tow_reference_intPtr_176609222);
            /* OFFSET = 4 SIZE = 1 */
            IntPtr num_of_data_sets_intPtr_15044002 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            this.num_of_data_sets.ToNative(num_of_data_sets_intPtr_15044002);
            /* OFFSET = 5 SIZE = 1 */
            IntPtr control_intPtr_16786808 = new System.IntPtr((void*)((System.Int64)(native) + 5));
            this.control.ToNative(control_intPtr_16786808);
            /* OFFSET = 8 SIZE = 3 * 28 */
            IntPtr mmf_data_intPtr_534203178 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            // The caller's buffer should span GetNativeSize(), 92 bytes, because the array starts
            // at offset 8 and is laid out as 3 * 28.
            this.mmf_data.ToNative(mmf_data_intPtr_534203178);
        }

        public override int GetNativeSize()
        {
            // The 92 is 4 + 1 + 1 bytes of header, 2 unused bytes, then 3 sets of 28 bytes, giving
            // 8 + 84 = 92. If the set's size changes, this value must change with it.
            return 92;
        }

        /// <summary>
        /// Loads the three header fields and then the array through the shared index. Like the
        /// set's loader, it stops at the first failure and leaves earlier fields already changed.
        /// The array's strings must follow the control field directly, because mmf_data continues
        /// from where the header fields left the index.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (this.gps_tow_reference.LoadFromStringList(strings, ref index) == false) return false;
            if (this.num_of_data_sets.LoadFromStringList(strings, ref index) == false) return false;
            if (this.control.LoadFromStringList(strings, ref index) == false) return false;
            if (this.mmf_data.LoadFromStringList(strings, ref index) == false) return false;
            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromStringList expects: gps_tow_reference, num_of_data_sets,
        /// control, then the array.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.gps_tow_reference.SaveToStringList(strings);
            this.num_of_data_sets.SaveToStringList(strings);
            this.control.SaveToStringList(strings);
            this.mmf_data.SaveToStringList(strings);
        }


        /// <summary>
        /// Equal only when the three header fields match and the array compares equal as one item
        /// through its own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or differently typed argument makes the cast yield null and the method return
            // false.
            tMIVOMEX_MSG_SSB_MMF_DATA o = obj as tMIVOMEX_MSG_SSB_MMF_DATA;
            if (o == null)
            {        
                return false;
            }
            if (!this.gps_tow_reference.Equals(o.gps_tow_reference)) return false;
            if (!this.num_of_data_sets.Equals(o.num_of_data_sets)) return false;
            if (!this.control.Equals(o.control)) return false;
            if (!this.mmf_data.Equals(o.mmf_data)) return false;
            return true;
        }

        /// <summary>
        /// Returns four children, with the array listed as a single item rather than as its three
        /// elements.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.gps_tow_reference);
            list.Add(this.num_of_data_sets);
            list.Add(this.control);
            list.Add(this.mmf_data);
            return list;
        }

        /// <summary>
        /// Reads the header and then the array in the order SaveToBinary writes them. Nothing is
        /// skipped for the native gap at bytes 6 and 7, and reading stops at the first failing
        /// field.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (this.gps_tow_reference.LoadFromBinary(stream) == false) return false;
            if (this.num_of_data_sets.LoadFromBinary(stream) == false) return false;
            if (this.control.LoadFromBinary(stream) == false) return false;
            if (this.mmf_data.LoadFromBinary(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Writes the same four items in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.gps_tow_reference.SaveToBinary(stream);
            this.num_of_data_sets.SaveToBinary(stream);
            this.control.SaveToBinary(stream);
            this.mmf_data.SaveToBinary(stream);
        }
    };

    /******************************/
    //  Roadmap Request
    [DataItem("", "")]
    public class tMIVOMEX_MSG_SSB_ROADMAP_REQ : BaseDataItem
    {
        /* OFFSET = 0 SIZE = 4 */
        [DataItem("", "Latitude [-90 to 90] in degrees with resolution 0.0000001")]
        public tMIVOMEX_INT32 Lat = new tMIVOMEX_INT32();
        /* OFFSET = 4 SIZE = 4 */
        [DataItem("", "Longitude [-180 to 180] in degrees with resolution 0.0000001")]
        public tMIVOMEX_INT32 Lon = new tMIVOMEX_INT32();
        /* OFFSET = 8 SIZE = 4 */
        [DataItem("", "Radius to cover the city")]
        public tMIVOMEX_UINT32 Radius = new tMIVOMEX_UINT32();
        /* OFFSET = 12 SIZE = 4 */
        [DataItem("", "Number of points inside the radius")]
        public tMIVOMEX_UINT32 Points = new tMIVOMEX_UINT32();
        /* OFFSET = 16 SIZE = 4 */
        [DataItem("", "Kalman filter update North")]
        public tMIVOMEX_FLOAT KFNorth = new tMIVOMEX_FLOAT();
        /* OFFSET = 20 SIZE = 4 */
        [DataItem("", "Kalman filter update East")]
        public tMIVOMEX_FLOAT KFEast = new tMIVOMEX_FLOAT();
        /* OFFSET = 24 SIZE = 1 */
        [DataItem("", "Session ID number")]
        public tMIVOMEX_UINT8 session = new tMIVOMEX_UINT8();
        /* OFFSET = 25 SIZE = 3 */
        
        public tMIVOMEX_MSG_SSB_ROADMAP_REQ()
        {
        }

        /// <summary>
        /// Reads seven fields from their offsets. session is a single byte at offset 24, and bytes
        /// 25 to 27 are not read. Lat and Lon hold degrees times 10^7: 47.3977 degrees is
        /// 473977000, and the widest allowed longitude, 180, becomes 1800000000, which still fits
        /// under the Int32 limit of 2147483647.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, Int32 fullNativeSize)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr Lat_intPtr_279377276 = new System.IntPtr((void*)native);
            this.Lat.FromNative(Lat_intPtr_279377276, fullNativeSize);
            /* OFFSET = 4 SIZE = 4 */
            IntPtr Lon_intPtr_507534410 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            this.Lon.FromNative(Lon_intPtr_507534410, fullNativeSize);
            /* OFFSET = 8 SIZE = 4 */
            IntPtr Radius_intPtr_846540070 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            this.Radius.FromNative(Radius_intPtr_846540070, fullNativeSize);
            /* OFFSET = 12 SIZE = 4 */
            IntPtr Points_intPtr_505456678 = new System.IntPtr((void*)((System.Int64)(native) + 12));
            this.Points.FromNative(Points_intPtr_505456678, fullNativeSize);
            /* OFFSET = 16 SIZE = 4 */
            IntPtr KFNorth_intPtr_954939685 = new System.IntPtr((void*)((System.Int64)(native) + 16));
            // KFNorth and KFEast are 4-byte floats at offsets 16 and 20. They are copied by
            // tMIVOMEX_FLOAT with no integer scaling.
            this.KFNorth.FromNative(KFNorth_intPtr_954939685, fullNativeSize);
            /* OFFSET = 20 SIZE = 4 */
            IntPtr KFEast_intPtr_897428751 = new System.IntPtr((void*)((System.Int64)(native) + 20));
            this.KFEast.FromNative(KFEast_intPtr_897428751, fullNativeSize);
            /* OFFSET = 24 SIZE = 1 */
            IntPtr session_intPtr_1068053540 = new System.IntPtr((void*)((System.Int64)(native) + 24));
            // session is a single byte at offset 24, the last field in the block.
            this.session.FromNative(session_intPtr_1068053540, fullNativeSize);

        }

        /// <summary>
        /// Writes the seven fields to the offsets FromNative reads from. The three padding bytes
        /// after session keep whatever the destination held before.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            /* OFFSET = 0 SIZE = 4 */
            IntPtr Lat_intPtr_279377276 = new System.IntPtr((void*)native);
            this.Lat.ToNative(Lat_intPtr_279377276);
            /* OFFSET = 4 SIZE = 4 */
            IntPtr Lon_intPtr_507534410 = new System.IntPtr((void*)((System.Int64)(native) + 4));
            this.Lon.ToNative(Lon_intPtr_507534410);
            /* OFFSET = 8 SIZE = 4 */
            IntPtr Radius_intPtr_846540070 = new System.IntPtr((void*)((System.Int64)(native) + 8));
            this.Radius.ToNative(Radius_intPtr_846540070);
            /* OFFSET = 12 SIZE = 4 */
            IntPtr Points_intPtr_505456678 = new System.IntPtr((void*)((System.Int64)(native) + 12));
            this.Points.ToNative(Points_intPtr_505456678);
            /* OFFSET = 16 SIZE = 4 */
            IntPtr KFNorth_intPtr_954939685 = new System.IntPtr((void*)((System.Int64)(native) + 16));
            this.KFNorth.ToNative(KFNorth_intPtr_954939685);
            /* OFFSET = 20 SIZE = 4 */
            IntPtr KFEast_intPtr_897428751 = new System.IntPtr((void*)((System.Int64)(native) + 20));
            this.KFEast.ToNative(KFEast_intPtr_897428751);
            /* OFFSET = 24 SIZE = 1 */
            IntPtr session_intPtr_1068053540 = new System.IntPtr((void*)((System.Int64)(native) + 24));
            this.session.ToNative(session_intPtr_1068053540);
        }

        public override int GetNativeSize()
        {
            // The 25 bytes of fields are rounded up to 28, a multiple of 4. A caller sizing a
            // native buffer must use this value, not the sum of the field sizes.
            return 28;
        }

        /// <summary>
        /// Loads the seven fields in declaration order through the shared index. It returns false
        /// at the first failure, with earlier fields and the index already changed.
        /// </summary>
        public override bool LoadFromStringList(IList<string> strings, ref int index)
        {
            if (this.Lat.LoadFromStringList(strings, ref index) == false) return false;
            if (this.Lon.LoadFromStringList(strings, ref index) == false) return false;
            if (this.Radius.LoadFromStringList(strings, ref index) == false) return false;
            if (this.Points.LoadFromStringList(strings, ref index) == false) return false;
            if (this.KFNorth.LoadFromStringList(strings, ref index) == false) return false;
            if (this.KFEast.LoadFromStringList(strings, ref index) == false) return false;
            if (this.session.LoadFromStringList(strings, ref index) == false) return false;
            return true;
        }

        /// <summary>
        /// Appends the seven fields in the order LoadFromStringList reads them.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            this.Lat.SaveToStringList(strings);
            this.Lon.SaveToStringList(strings);
            this.Radius.SaveToStringList(strings);
            this.Points.SaveToStringList(strings);
            this.KFNorth.SaveToStringList(strings);
            this.KFEast.SaveToStringList(strings);
            this.session.SaveToStringList(strings);
        }


        /// <summary>
        /// Equal only if all seven fields match. KFNorth and KFEast are compared through
        /// tMIVOMEX_FLOAT's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or differently typed argument makes the cast yield null and the method return
            // false.
            tMIVOMEX_MSG_SSB_ROADMAP_REQ o = obj as tMIVOMEX_MSG_SSB_ROADMAP_REQ;
            if (o == null)
            {        
                return false;
            }
            if (!this.Lat.Equals(o.Lat)) return false;
            if (!this.Lon.Equals(o.Lon)) return false;
            if (!this.Radius.Equals(o.Radius)) return false;
            if (!this.Points.Equals(o.Points)) return false;
            if (!this.KFNorth.Equals(o.KFNorth)) return false;
            if (!this.KFEast.Equals(o.KFEast)) return false;
            if (!this.session.Equals(o.session)) return false;
            return true;
        }

        /// <summary>
        /// Returns a new list on each call, holding the seven fields in declaration order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.Lat);
            list.Add(this.Lon);
            list.Add(this.Radius);
            list.Add(this.Points);
            list.Add(this.KFNorth);
            list.Add(this.KFEast);
            list.Add(this.session);
            return list;
        }

        /// <summary>
        /// Reads the seven fields back to back from stream. The three native padding bytes are not
        /// read, and the first failing field ends the load.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (this.Lat.LoadFromBinary(stream) == false) return false;
            if (this.Lon.LoadFromBinary(stream) == false) return false;
            if (this.Radius.LoadFromBinary(stream) == false) return false;
            if (this.Points.LoadFromBinary(stream) == false) return false;
            if (this.KFNorth.LoadFromBinary(stream) == false) return false;
            if (this.KFEast.LoadFromBinary(stream) == false) return false;
            if (this.session.LoadFromBinary(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Writes the seven fields back to back in the order LoadFromBinary reads them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.Lat.SaveToBinary(stream);
            this.Lon.SaveToBinary(stream);
            this.Radius.SaveToBinary(stream);
            this.Points.SaveToBinary(stream);
            this.KFNorth.SaveToBinary(stream);
            this.KFEast.SaveToBinary(stream);
            this.session.SaveToBinary(stream);
        }
    };
}
