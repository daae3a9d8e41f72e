/*
 * Holds an ephemeris status response: six header fields followed by an array of up to 32
 * tSIRF_MSG_SSB_EPH_INFO records, where the array is bound to the num_sv field object. Every load,
 * save and compare handles the header before the array, so num_sv always holds its new value
 * before eph_info is processed. In native form: gps_time_mask is at 0 (byte 1 unused), gps_week at
 * 2, gps_tow at 4 to 7, eph_status_type at 8, gps_t_toe_limit at 9 and num_sv at 10 (byte 11
 * unused). The array starts at 12, and the whole record takes 396 bytes.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Msg
{
    [DataItemAttribute("Glonass Ephemeris Status Response","")]

    public class tSIRF_MSG_SSB_SLC_EPH_STATUS_RSP :  BaseDataItem
    {
        [DataItemAttribute("TBD1","GPS_TIME_FLAG Flag for the GPS time section")]

        public tSIRF_UINT8 gps_time_mask= new tSIRF_UINT8();


        [DataItemAttribute("TBD2","Extended GPS week number This field is only valid if bit 0 of GPS_TIME_FLAG is 1")]

        public tSIRF_UINT16 gps_week = new tSIRF_UINT16();


        [DataItemAttribute("TBD3","GPS time of week in the unit of 0.1 seconds. This field is only valid if bit 1 of GPS_TIME_FLAG is 1")]

        public tSIRF_UINT32 gps_tow = new tSIRF_UINT32();


        [DataItemAttribute("EPH_STATUS_TYPE","The type of ephemeris status report")]

        public tSIRF_UINT8 eph_status_type = new tSIRF_UINT8();


        [DataItemAttribute("GPS_T_TOE_LIMIT","Tolerance of the TOE age.valid range is from 0 to 10. This parameter is currently set to 2")]

        public tSIRF_UINT8 gps_t_toe_limit = new tSIRF_UINT8();


        [DataItemAttribute("NUM_SVS","number of satellites for which ephemeris status parameters are given")]

        public tSIRF_UINT8 num_sv = new tSIRF_UINT8();


        /// <summary>
        /// This field is created in the constructor rather than by an initializer, because it needs
        /// the num_sv object.
        /// </summary>
        [DataItemAttribute("","structure that contains satellite ephemeris status information")]

        public ArrayTypeVariable<tSIRF_MSG_SSB_EPH_INFO> eph_info ;



        public tSIRF_MSG_SSB_SLC_EPH_STATUS_RSP()
        {
            // Capacity is 32 records. The num_sv object itself is passed in, not its value, so the
            // array shares the very instance that the load methods fill. Field initializers run
            // before this body, so num_sv already exists here. Assigning a new object to num_sv
            // later would leave eph_info tied to the old one.
            eph_info = new ArrayTypeVariable<tSIRF_MSG_SSB_EPH_INFO>(32,num_sv);

        }


        /// <summary>
        /// Reads the header fields at their fixed offsets and then the array at offset 12. The
        /// array gets the same fullNativeSize as the scalar fields.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            gps_time_mask.FromNative(native0, fullNativeSize);
        // Byte 1 is skipped, so the 16-bit gps_week starts at offset 2.
        var native1 =new IntPtr((byte*)native.ToPointer()+2);//item
            gps_week.FromNative(native1, fullNativeSize);
        // gps_tow is four bytes at offsets 4 to 7. The one-byte fields that follow use 8, 9 and
        // 10.
        var native2 =new IntPtr((byte*)native.ToPointer()+4);//item
            gps_tow.FromNative(native2, fullNativeSize);
        var native3 =new IntPtr((byte*)native.ToPointer()+8);//item
            eph_status_type.FromNative(native3, fullNativeSize);
        var native4 =new IntPtr((byte*)native.ToPointer()+9);//item
            gps_t_toe_limit.FromNative(native4, fullNativeSize);
        var native5 =new IntPtr((byte*)native.ToPointer()+10);//item
            num_sv.FromNative(native5, fullNativeSize);
        // Byte 11 is skipped, and the array starts at offset 12.
        var native6 =new IntPtr((byte*)native.ToPointer()+12);//array
        eph_info.FromNative(native6,fullNativeSize);
        }
        
        /// <summary>
        /// Writes the header and the array with the offsets FromNative uses. Bytes 1 and 11 are not
        /// written.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            var native0 =new IntPtr(native.ToPointer());//item
            gps_time_mask.ToNative(native0);
        var native1 =new IntPtr((byte*)native.ToPointer()+2);//item
            gps_week.ToNative(native1);
        var native2 =new IntPtr((byte*)native.ToPointer()+4);//item
            gps_tow.ToNative(native2);
        var native3 =new IntPtr((byte*)native.ToPointer()+8);//item
            eph_status_type.ToNative(native3);
        var native4 =new IntPtr((byte*)native.ToPointer()+9);//item
            gps_t_toe_limit.ToNative(native4);
        var native5 =new IntPtr((byte*)native.ToPointer()+10);//item
            num_sv.ToNative(native5);
        var native6 =new IntPtr((byte*)native.ToPointer()+12);//array
        eph_info.ToNative( native6);
        }


        /// <summary>
        /// 12 header bytes plus 32 × 12-byte tSIRF_MSG_SSB_EPH_INFO records gives 12 + 384 = 396.
        /// The size covers full capacity whatever num_sv holds.
        /// </summary>
        public override int GetNativeSize()
        {
            return 396;
        }

        /// <summary>
        /// num_sv is read before eph_info, so the bound count is already updated when the array
        /// loads. The order must mirror SaveToStringList.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!gps_time_mask.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!gps_week.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!gps_tow.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!eph_status_type.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!gps_t_toe_limit.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!num_sv.LoadFromStringList(strings, index))
            {
                return false;
            }

            if (!eph_info.LoadFromStringList(strings, index))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes the header first and the array last, in the order LoadFromStringList reads.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            gps_time_mask.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            gps_tow.SaveToStringList(strings);
            eph_status_type.SaveToStringList(strings);
            gps_t_toe_limit.SaveToStringList(strings);
            num_sv.SaveToStringList(strings);
            eph_info.SaveToStringList(strings);
        }

        /// <summary>
        /// Compares the header fields in order, including num_sv, and then compares the array
        /// through its own Equals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool Equals(Object obj)
        {
            tSIRF_MSG_SSB_SLC_EPH_STATUS_RSP l = obj as tSIRF_MSG_SSB_SLC_EPH_STATUS_RSP;

            if(l==null)
            {
               return false;
            }

            if(!this.gps_time_mask.Equals(l.gps_time_mask))
            {
                return false;
            }

            if(!this.gps_week.Equals(l.gps_week))
            {
                return false;
            }

            if(!this.gps_tow.Equals(l.gps_tow))
            {
                return false;
            }

            if(!this.eph_status_type.Equals(l.eph_status_type))
            {
                return false;
            }

            if(!this.gps_t_toe_limit.Equals(l.gps_t_toe_limit))
            {
                return false;
            }

            if(!this.num_sv.Equals(l.num_sv))
            {
                return false;
            }

            if(!this.eph_info.Equals(l.eph_info))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the live field objects in serialization order. The array is one child.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> l = new List<BaseDataItem>();
            l.Add(this.gps_time_mask);
            l.Add(this.gps_week);
            l.Add(this.gps_tow);
            l.Add(this.eph_status_type);
            l.Add(this.gps_t_toe_limit);
            l.Add(this.num_sv);
            l.Add(this.eph_info);
            return l;
        }

        /// <summary>
        /// num_sv comes from the stream before eph_info, in the same order SaveToBinary writes. Any
        /// failure returns false and leaves the earlier fields updated.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if(!this.gps_time_mask.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.gps_week.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.gps_tow.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.eph_status_type.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.gps_t_toe_limit.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.num_sv.LoadFromBinary(stream))
            {
                return false;
            }

            if(!this.eph_info.LoadFromBinary(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the header and then the array, matching LoadFromBinary.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            this.gps_time_mask.SaveToBinary(stream);
            this.gps_week.SaveToBinary(stream);
            this.gps_tow.SaveToBinary(stream);
            this.eph_status_type.SaveToBinary(stream);
            this.gps_t_toe_limit.SaveToBinary(stream);
            this.num_sv.SaveToBinary(stream);
            this.eph_info.SaveToBinary(stream);
        }
    };
}
