/*
 * Holds one satellite's ephemeris status record as seven scalar fields and converts it between
 * four forms: a 12-byte native buffer, an ordered string list, a binary stream and a list of child
 * items. Every conversion, and Equals, visits the fields in one order: svid, sv_info_flag,
 * gps_week, gps_toe, iode, azimuth, elevation. The native methods put each field at a fixed byte
 * offset and leave bytes 7 and 11 unused. The load methods stop at the first field that fails and
 * return false, and fields read before it keep their new values.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("Ephemeris Status Response","")]

    public class tSIRF_MSG_SSB_EPH_INFO :  BaseDataItem
    {
        [DataItemAttribute("SATID","The satellite ID (PRN number)")]

        public tSIRF_UINT8 svid = new tSIRF_UINT8();


        [DataItemAttribute("SAT_INFO_FLAG","The satellite info flag")]

        public tSIRF_UINT8 sv_info_flag = new tSIRF_UINT8();


        [DataItemAttribute("GPS_WEEK","The GPS week of the ephemeris in SLC for SATID. Value=[0-1023]")]

        public tSIRF_UINT16 gps_week = new tSIRF_UINT16();


        [DataItemAttribute("GPS_TOE","GPS time of ephemeris in hours of the latest ephemeris set")]

        public tSIRF_UINT16 gps_toe = new tSIRF_UINT16();


        [DataItemAttribute("IODE","Issue of Data Ephemeris for SATID")]

        public tSIRF_UINT8 iode = new tSIRF_UINT8();


        [DataItemAttribute("AZIMUTH","Azimuth angle of the GPS satellite units of 1 degree. The valid value is from 0 to 359 degrees")]

        public tSIRF_UINT16 azimuth = new tSIRF_UINT16();


        [DataItemAttribute("ELEVATION","Elevation angle of the GPS satellite units of 1 degree. The valid value is form -90 to 90 degrees")]

        public tSIRF_INT8 elevation = new tSIRF_INT8();



        /// <summary>
        /// Reads each field from its own byte offset from native. The same fullNativeSize is passed
        /// on to every field unchanged. native must point to at least 12 readable bytes.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            svid.FromNative(native0, fullNativeSize);
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//item
            sv_info_flag.FromNative(native1, fullNativeSize);
        var native2 =new IntPtr((byte*)native.ToPointer()+2);//item
            gps_week.FromNative(native2, fullNativeSize);
        // gps_toe starts at 4, directly after the two-byte gps_week at offsets 2 and 3.
        var native3 =new IntPtr((byte*)native.ToPointer()+4);//item
            gps_toe.FromNative(native3, fullNativeSize);
        // iode is one byte at offset 6. Byte 7 is skipped, so the 16-bit azimuth starts at the
        // even offset 8.
        var native4 =new IntPtr((byte*)native.ToPointer()+6);//item
            iode.FromNative(native4, fullNativeSize);
        var native5 =new IntPtr((byte*)native.ToPointer()+8);//item
            azimuth.FromNative(native5, fullNativeSize);
        // elevation is the one byte at offset 10. Byte 11 is never read, and with byte 7 it brings
        // the record to the 12 bytes that GetNativeSize reports.
        var native6 =new IntPtr((byte*)native.ToPointer()+10);//item
            elevation.FromNative(native6, fullNativeSize);

        }
        
        /// <summary>
        /// Writes with the same offsets FromNative reads from. Bytes 7 and 11 are not written, so
        /// they keep whatever the caller's buffer already held.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            svid.ToNative(native0);
        var native1 =new IntPtr((byte*)native.ToPointer()+1);//item
            sv_info_flag.ToNative(native1);
        var native2 =new IntPtr((byte*)native.ToPointer()+2);//item
            gps_week.ToNative(native2);
        var native3 =new IntPtr((byte*)native.ToPointer()+4);//item
            gps_toe.ToNative(native3);
        var native4 =new IntPtr((byte*)native.ToPointer()+6);//item
            iode.ToNative(native4);
        var native5 =new IntPtr((byte*)native.ToPointer()+8);//item
            azimuth.ToNative(native5);
        var native6 =new IntPtr((byte*)native.ToPointer()+10);//item
            elevation.ToNative(native6);

        }


        /// <summary>
        /// This must stay equal to the layout above: the last field sits at offset 10 and is one
        /// byte long, plus one trailing unused byte, which gives 12. A change here alters the size
        /// of any record that embeds these as an array.
        /// </summary>
        public override int GetNativeSize()
        {
            return 12;
        }

        /// <summary>
        /// Every field gets the same index pointer, so the fields read one after another from the
        /// shared position. This order must match SaveToStringList, or the values land in the wrong
        /// fields.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!svid.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!sv_info_flag.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!gps_week.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!gps_toe.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!iode.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!azimuth.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!elevation.LoadFromStringList(strings, index))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Appends the fields in the order LoadFromStringList reads them back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            svid.SaveToStringList(strings);
            sv_info_flag.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            gps_toe.SaveToStringList(strings);
            iode.SaveToStringList(strings);
            azimuth.SaveToStringList(strings);
            elevation.SaveToStringList(strings);
        }

        /// <summary>
        /// Returns false for null or for an object of another type. Otherwise it returns true only
        /// when all seven fields compare equal, and it stops at the first mismatch.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_EPH_INFO l = obj as tSIRF_MSG_SSB_EPH_INFO;

            if(l==null)
            {
               return false;
            }

            if(!this.svid.Equals(l.svid))
            {
                return false;
            }

            if(!this.sv_info_flag.Equals(l.sv_info_flag))
            {
                return false;
            }

            if(!this.gps_week.Equals(l.gps_week))
            {
                return false;
            }

            if(!this.gps_toe.Equals(l.gps_toe))
            {
                return false;
            }

            if(!this.iode.Equals(l.iode))
            {
                return false;
            }

            if(!this.azimuth.Equals(l.azimuth))
            {
                return false;
            }

            if(!this.elevation.Equals(l.elevation))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new list on each call. The list holds the live field objects rather than
        /// copies, in serialization order.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> l = new List<BaseDataItem>();
            l.Add(this.svid);
            l.Add(this.sv_info_flag);
            l.Add(this.gps_week);
            l.Add(this.gps_toe);
            l.Add(this.iode);
            l.Add(this.azimuth);
            l.Add(this.elevation);
            return l;
        }

        /// <summary>
        /// Reads the fields one after another from the stream with no offsets, so the native
        /// padding bytes play no part here. The order must match SaveToBinary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!this.svid.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.sv_info_flag.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.gps_week.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.gps_toe.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.iode.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.azimuth.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.elevation.LoadFromBinary(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the fields in the order LoadFromBinary expects them.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.svid.SaveToBinary(stream);
            this.sv_info_flag.SaveToBinary(stream);
            this.gps_week.SaveToBinary(stream);
            this.gps_toe.SaveToBinary(stream);
            this.iode.SaveToBinary(stream);
            this.azimuth.SaveToBinary(stream);
            this.elevation.SaveToBinary(stream);
        }
    };
}
