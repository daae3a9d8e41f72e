/*
 * Holds one navigation-initialization message as nine typed fields and converts it to and from a
 * packed native buffer, a list of strings and a binary stream, with field-wise equality and child
 * listing. Each method visits the fields in one fixed order: lat, lon, alt_ellips, heading,
 * clk_offset, gps_tow, gps_week, chnl_cnt, restart_flags. The load methods stop at the first field
 * that fails. Since each conversion depends on that shared order, adding, removing or reordering a
 * field means changing every method, and the native offsets and GetNativeSize too.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;

    [DataItem("Initialize GPS/DR Navigation", "")]
    public class tMIVOMEX_MSG_SSB_DR_SET_NAV_INIT : BaseDataItem
    {
        [DataItem("Latitude", "in deg")]
        public tMIVOMEX_INT32 lat = new tMIVOMEX_INT32();
        [DataItem("Longitude", "in deg")]
        public tMIVOMEX_INT32 lon = new tMIVOMEX_INT32();
        [DataItem("Altitude (Ellipsoid)", "in m; from ellipsoid")]
        public tMIVOMEX_INT32 alt_ellips = new tMIVOMEX_INT32();
        [DataItem("True Heading", "in deg; true")]
        public tMIVOMEX_UINT16 heading = new tMIVOMEX_UINT16();
        [DataItem("Clock Drift", "Clock Offset in Hz")]
        public tMIVOMEX_INT32 clk_offset = new tMIVOMEX_INT32();
        /// <summary>
        /// Unlike the other fields, gps_tow gets a constructor argument of 1000.0; how that value
        /// is applied is up to tMIVOMEX_UINT32_S.
        /// </summary>
        [DataItem("GPS TOW", "GPS Time of Week, in seconds")]
        public tMIVOMEX_UINT32_S gps_tow = new tMIVOMEX_UINT32_S(1000.0);
        [DataItem("GPS Week Number", "Week number")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        [DataItem("Channel Count", "Number of channels")]
        public tMIVOMEX_UINT8 chnl_cnt = new tMIVOMEX_UINT8();
        [DataItem("Reset Configuration Bits", "Reset Configuration")]
        public tMIVOMEX_UINT8 restart_flags = new tMIVOMEX_UINT8();

        /// <summary>
        /// Each field is read at a fixed byte offset from native: 0, 4, 8, 12, 16, 20, 24, 26 and
        /// 27. heading starts at 12 and clk_offset at 16, so heading has 4 bytes of room, while
        /// gps_week, of the same type, has only 2 (24 to 26). fullNativeSize is passed to every
        /// field unchanged rather than split per field.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr ptr_lat = new IntPtr(native.ToPointer());
            lat.FromNative(ptr_lat, fullNativeSize);
            IntPtr ptr_lon = new IntPtr(((Byte*)native.ToPointer() + 4));
            lon.FromNative(ptr_lon, fullNativeSize);
            IntPtr ptr_alt_ellips = new IntPtr(((Byte*)native.ToPointer() + 8));
            alt_ellips.FromNative(ptr_alt_ellips, fullNativeSize);
            IntPtr ptr_heading = new IntPtr(((Byte*)native.ToPointer() + 12));
            heading.FromNative(ptr_heading, fullNativeSize);
            IntPtr ptr_clk_offset = new IntPtr(((Byte*)native.ToPointer() + 16));
            clk_offset.FromNative(ptr_clk_offset, fullNativeSize);
            IntPtr ptr_gps_tow = new IntPtr(((Byte*)native.ToPointer() + 20));
            gps_tow.FromNative(ptr_gps_tow, fullNativeSize);
            IntPtr ptr_gps_week = new IntPtr(((Byte*)native.ToPointer() + 24));
            gps_week.FromNative(ptr_gps_week, fullNativeSize);
            IntPtr ptr_chnl_cnt = new IntPtr(((Byte*)native.ToPointer() + 26));
            chnl_cnt.FromNative(ptr_chnl_cnt, fullNativeSize);
            IntPtr ptr_restart_flags = new IntPtr(((Byte*)native.ToPointer() + 27));
            restart_flags.FromNative(ptr_restart_flags, fullNativeSize);
        }

        /// <summary>
        /// Writes each field at the same offsets FromNative reads from, so a buffer written here
        /// reads back into the same values; native must have room for at least GetNativeSize bytes.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            IntPtr ptr_lat = new IntPtr(native.ToPointer());
            lat.ToNative(ptr_lat);
            IntPtr ptr_lon = new IntPtr(((Byte*)native.ToPointer() + 4));
            lon.ToNative(ptr_lon);
            IntPtr ptr_alt_ellips = new IntPtr(((Byte*)native.ToPointer() + 8));
            alt_ellips.ToNative(ptr_alt_ellips);
            IntPtr ptr_heading = new IntPtr(((Byte*)native.ToPointer() + 12));
            heading.ToNative(ptr_heading);
            IntPtr ptr_clk_offset = new IntPtr(((Byte*)native.ToPointer() + 16));
            clk_offset.ToNative(ptr_clk_offset);
            IntPtr ptr_gps_tow = new IntPtr(((Byte*)native.ToPointer() + 20));
            gps_tow.ToNative(ptr_gps_tow);
            IntPtr ptr_gps_week = new IntPtr(((Byte*)native.ToPointer() + 24));
            gps_week.ToNative(ptr_gps_week);
            IntPtr ptr_chnl_cnt = new IntPtr(((Byte*)native.ToPointer() + 26));
            chnl_cnt.ToNative(ptr_chnl_cnt);
            IntPtr ptr_restart_flags = new IntPtr(((Byte*)native.ToPointer() + 27));
            restart_flags.ToNative(ptr_restart_flags);
        }

        /// <summary>
        /// The last field, restart_flags, starts at offset 27 and is given one byte (27 + 1 = 28);
        /// this must change whenever an offset above changes.
        /// </summary>
        public override Int32 GetNativeSize()
        {
            return 28;
        }

        /// <summary>
        /// The same index pointer goes to every field in turn, so any advance one field makes
        /// decides where the next field starts. On a false return, fields that loaded before the
        /// failing one keep their new values, so the message can be left partly updated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe Boolean LoadFromStringList(IList<String> strings, int* index)
        {
            if (!lat.LoadFromStringList(strings, index)) return false;
            if (!lon.LoadFromStringList(strings, index)) return false;
            if (!alt_ellips.LoadFromStringList(strings, index)) return false;
            if (!heading.LoadFromStringList(strings, index)) return false;
            if (!clk_offset.LoadFromStringList(strings, index)) return false;
            if (!gps_tow.LoadFromStringList(strings, index)) return false;
            if (!gps_week.LoadFromStringList(strings, index)) return false;
            if (!chnl_cnt.LoadFromStringList(strings, index)) return false;
            if (!restart_flags.LoadFromStringList(strings, index)) return false;
            return true;
        }

        /// <summary>
        /// Appends one entry per field in the order LoadFromStringList reads them, so a list saved
        /// here can be loaded back.
        /// </summary>
        public override void SaveToStringList(IList<String> strings)
        {
            lat.SaveToStringList(strings);
            lon.SaveToStringList(strings);
            alt_ellips.SaveToStringList(strings);
            heading.SaveToStringList(strings);
            clk_offset.SaveToStringList(strings);
            gps_tow.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            chnl_cnt.SaveToStringList(strings);
            restart_flags.SaveToStringList(strings);
        }

        /// <summary>
        /// The as cast makes null and objects of other types compare unequal; otherwise every one
        /// of the nine fields must match, checked in declaration order and stopping at the first
        /// difference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean Equals(Object obj)
        {
            tMIVOMEX_MSG_SSB_DR_SET_NAV_INIT other = obj as tMIVOMEX_MSG_SSB_DR_SET_NAV_INIT;
            if (other == null) return false;
            if (!lat.Equals(other.lat)) return false;
            if (!lon.Equals(other.lon)) return false;
            if (!alt_ellips.Equals(other.alt_ellips)) return false;
            if (!heading.Equals(other.heading)) return false;
            if (!clk_offset.Equals(other.clk_offset)) return false;
            if (!gps_tow.Equals(other.gps_tow)) return false;
            if (!gps_week.Equals(other.gps_week)) return false;
            if (!chnl_cnt.Equals(other.chnl_cnt)) return false;
            if (!restart_flags.Equals(other.restart_flags)) return false;
            return true;
        }

        /// <summary>
        /// A new list is built on each call, with the children in the same order that the
        /// serialization methods use.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(lat);
            list.Add(lon);
            list.Add(alt_ellips);
            list.Add(heading);
            list.Add(clk_offset);
            list.Add(gps_tow);
            list.Add(gps_week);
            list.Add(chnl_cnt);
            list.Add(restart_flags);
            return list;
        }

        /// <summary>
        /// Unlike FromNative, this uses no offsets: each field reads from wherever the stream
        /// currently is, one after another, so the layout comes only from the field order. As with
        /// the string load, a failure leaves earlier fields already loaded.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override Boolean LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!lat.LoadFromBinary(stream)) return false;
            if (!lon.LoadFromBinary(stream)) return false;
            if (!alt_ellips.LoadFromBinary(stream)) return false;
            if (!heading.LoadFromBinary(stream)) return false;
            if (!clk_offset.LoadFromBinary(stream)) return false;
            if (!gps_tow.LoadFromBinary(stream)) return false;
            if (!gps_week.LoadFromBinary(stream)) return false;
            if (!chnl_cnt.LoadFromBinary(stream)) return false;
            if (!restart_flags.LoadFromBinary(stream)) return false;
            return true;
        }

        /// <summary>
        /// Writes the fields back-to-back in the order LoadFromBinary expects.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            lat.SaveToBinary(stream);
            lon.SaveToBinary(stream);
            alt_ellips.SaveToBinary(stream);
            heading.SaveToBinary(stream);
            clk_offset.SaveToBinary(stream);
            gps_tow.SaveToBinary(stream);
            gps_week.SaveToBinary(stream);
            chnl_cnt.SaveToBinary(stream);
            restart_flags.SaveToBinary(stream);
        }
    };
}
