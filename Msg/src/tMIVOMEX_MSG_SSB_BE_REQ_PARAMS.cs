/*
 * Holds one satellite's entry of a broadcast ephemeris request: a validity flag, a satellite id, a
 * reference week and a reference time, packed into 6 bytes. The same four fields are walked in the
 * same order by native copy, string list, binary stream, equality and child listing. Reordering or
 * adding a field therefore means changing every method together. The request class multiplies this
 * GetNativeSize by its capacity of 32, so this record's size also sets the size of the whole
 * request.
 */
using System;
using System.Collections.Generic;

namespace Msg
{
    // Payload for Broadcast Ephemeris Request
    [DataItemAttribute("Broadcast Ephemeris Request", "")]
    public class tMIVOMEX_MSG_SSB_BE_REQ_PARAMS : BaseDataItem
    {
        public tMIVOMEX_MSG_SSB_BE_REQ_PARAMS()
        {
        }

        // Broadcast Ephemeris Information Validity Flag
        [DataItemAttribute("1st EPH_INFO_FLAG", "Broadcast Ephemeris Information Validity Flag")]
        public tMIVOMEX_UINT8 eph_info_flag = new tMIVOMEX_UINT8();
        
        // satellite id
        [DataItemAttribute("1st SV_PRN_NUM", "satellite id")]
        public tMIVOMEX_UINT8 sv_prn_num = new tMIVOMEX_UINT8();
        
        // Broadcast Ephemeris Reference Week
        [DataItemAttribute("1st GPS_WEEK", "Broadcast Ephemeris Reference Week")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        
        // Broadcast Ephemeris Reference Time
        [DataItemAttribute("1st TOE", "Broadcast Ephemeris Reference Time Scale 16 Units:Seconds")]
        public tMIVOMEX_UINT16 toe = new tMIVOMEX_UINT16();

        /// <summary>
        /// Offsets are flag 0, id 1, week 2, time 4, packed with no gap. Each child receives the
        /// caller's fullNativeSize unchanged rather than its own size.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                eph_info_flag.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sv_prn_num.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                gps_week.FromNative(ptr, fullNativeSize);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                toe.FromNative(ptr, fullNativeSize);
            }
        }

        /// <summary>
        /// Writes at the same offsets FromNative reads from, so the caller's buffer must cover
        /// GetNativeSize bytes starting at native.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
            {
                IntPtr ptr = new IntPtr(native.ToPointer());
                eph_info_flag.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 1);
                sv_prn_num.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 2);
                gps_week.ToNative(ptr);
            }
            {
                IntPtr ptr = new IntPtr((byte*)native.ToPointer() + 4);
                toe.ToNative(ptr);
            }
        }
        
        public override int GetNativeSize()
        {
            // This is a literal, not a sum of the children, and must be kept in step with the
            // offsets above. For example, appending a UINT16 after toe would make it 8 and grow
            // the parent request from 196 to 260 bytes.
            return 6;
        }
       
        /// <summary>
        /// The same index pointer is handed to each child in turn, in layout order. The method
        /// returns false at the first child that fails, and fields loaded before it keep their new
        /// values.
        /// </summary>
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!eph_info_flag.LoadFromStringList(strings, index)) { return false; }
            if (!sv_prn_num.LoadFromStringList(strings, index)) { return false; }
            if (!gps_week.LoadFromStringList(strings, index)) { return false; }
            if (!toe.LoadFromStringList(strings, index)) { return false; }
            return true;
        }
        
        /// <summary>
        /// Appends the fields in the same order LoadFromStringList expects to read them back.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {
            eph_info_flag.SaveToStringList(strings);
            sv_prn_num.SaveToStringList(strings);
            gps_week.SaveToStringList(strings);
            toe.SaveToStringList(strings);
        }

        /// <summary>
        /// Null or any other type gives false because the as-cast yields null. Otherwise every one
        /// of the four fields must match.
        /// </summary>
        public override bool Equals(object obj)
        {
            tMIVOMEX_MSG_SSB_BE_REQ_PARAMS rval = obj as tMIVOMEX_MSG_SSB_BE_REQ_PARAMS;
            if (rval == null) { return false; }
            if (!eph_info_flag.Equals(rval.eph_info_flag)) { return false; }
            if (!sv_prn_num.Equals(rval.sv_prn_num)) { return false; }
            if (!gps_week.Equals(rval.gps_week)) { return false; }
            if (!toe.Equals(rval.toe)) { return false; }
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> rval = new List<BaseDataItem>();
            rval.Add(eph_info_flag);
            rval.Add(sv_prn_num);
            rval.Add(gps_week);
            rval.Add(toe);
            return rval;
        }

        /// <summary>
        /// Reads the four fields in layout order and stops with false at the first child that
        /// fails.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            if (!eph_info_flag.LoadFromBinary(stream)) { return false; }
            if (!sv_prn_num.LoadFromBinary(stream)) { return false; }
            if (!gps_week.LoadFromBinary(stream)) { return false; }
            if (!toe.LoadFromBinary(stream)) { return false; }
            return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            eph_info_flag.SaveToBinary(stream);
            sv_prn_num.SaveToBinary(stream);
            gps_week.SaveToBinary(stream);
            toe.SaveToBinary(stream);
        }
    } //tMIVOMEX_MSG_SSB_BE_REQ_PARAMS

}
