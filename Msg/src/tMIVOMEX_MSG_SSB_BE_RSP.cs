/*
 * Holds a broadcast-ephemeris list response: ionospheric data with its validity flag, a time stamp
 * with its own flag, and an array of up to 32 per-satellite tMIVOMEX_MSG_SSB_BE records bound to
 * num_sv. The constructor builds num_sv before the array that is given it. The native, string,
 * binary, equality and child-list methods all walk the eight fields in one fixed order. Native
 * conversion uses fixed offsets with gaps between some fields, while the string and binary forms
 * are purely sequential.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Broadcast Ephemeris Response", "")]
    public class tMIVOMEX_MSG_SSB_BE_RSP : BaseDataItem
    {
        [DataItem("RESERVED", "reserved")]
        public tMIVOMEX_UINT8 reserved;
        [DataItem("IONO_FLAG", "iono parameters validity flag")]
        public tMIVOMEX_UINT8 iono_flag;
        public tMIVOMEX_MSG_SSB_SET_IONO_DATA iono_data;
        [DataItem("TIME_FLAG", "Time parameter validity flag")]
        public tMIVOMEX_UINT8 time_flag;
        [DataItem("EXTD_GPS_WEEK", "Extended GPS week number")]
        public tMIVOMEX_UINT16 extd_gps_week;
        /// <summary>
        /// Per its description the stored count is in tenths of a second, so a raw 36000 means 3600
        /// s; the 0.1 passed to its constructor matches that unit.
        /// </summary>
        [DataItem("GPS_TOW", "This is the time of week in unit of 0.1 seconds")]
        public tMIVOMEX_UINT32_S gps_tow;
        [DataItem("NUM_SVS", "number of satellites for which broadcast ephemeris is being given")]
        public tMIVOMEX_UINT8 num_sv;
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_BE> be;

        #region cons
        /// <summary>
        /// Fields are created here rather than in initializers, and their order matters, because be
        /// is given the already-built num_sv.
        /// </summary>
        public tMIVOMEX_MSG_SSB_BE_RSP()
        {
            reserved = new tMIVOMEX_UINT8();
            iono_flag = new tMIVOMEX_UINT8();
            iono_data = new tMIVOMEX_MSG_SSB_SET_IONO_DATA();
            time_flag = new tMIVOMEX_UINT8();
            extd_gps_week = new tMIVOMEX_UINT16();
            gps_tow = new tMIVOMEX_UINT32_S(0.1);
            num_sv = new tMIVOMEX_UINT8();
            // The num_sv item itself is passed here, so it must be constructed above this line, or
            // null would be passed instead. The 32 is also the record count in GetNativeSize.
            be = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_BE>(32, num_sv);

        }
        #endregion cons
        #region Public funcions

        /// <summary>
        /// Offsets: reserved 0, iono_flag 1, iono_data from 2 with room up to 10, time_flag 10, the
        /// 2-byte week 12, the 4-byte time 16, num_sv 20 and the records from 24. No field starts
        /// at bytes 11, 14–15 or 21–23, so those are gaps in the layout. fullNativeSize goes to
        /// every child unchanged.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.reserved.FromNative(ptr, fullNativeSize); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 1;
			this.iono_flag.FromNative(intPtr2, fullNativeSize); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 2;
			this.iono_data.FromNative(intPtr3, fullNativeSize); 

			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 10;
			this.time_flag.FromNative(intPtr4, fullNativeSize); 

			IntPtr intPtr5 = new IntPtr(native.ToPointer()) + 12;
			this.extd_gps_week.FromNative(intPtr5, fullNativeSize); 

			IntPtr intPtr6 = new IntPtr(native.ToPointer()) + 16;
			this.gps_tow.FromNative(intPtr6, fullNativeSize); 

			IntPtr intPtr7 = new IntPtr(native.ToPointer()) + 20;
			this.num_sv.FromNative(intPtr7, fullNativeSize); 

			// num_sv at offset 20 is filled in before the array it was passed to at construction
			// reads its records.
			IntPtr intPtr8 = new IntPtr(native.ToPointer()) + 24;
			this.be.FromNative(intPtr8, fullNativeSize); 

        }


        /// <summary>
        /// Writes at the same offsets FromNative reads; the two offset lists must stay in step.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.reserved.ToNative(ptr); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 1;
			this.iono_flag.ToNative(intPtr2); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 2;
			this.iono_data.ToNative(intPtr3); 

			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 10;
			this.time_flag.ToNative(intPtr4); 

			IntPtr intPtr5 = new IntPtr(native.ToPointer()) + 12;
			this.extd_gps_week.ToNative(intPtr5); 

			IntPtr intPtr6 = new IntPtr(native.ToPointer()) + 16;
			this.gps_tow.ToNative(intPtr6); 

			IntPtr intPtr7 = new IntPtr(native.ToPointer()) + 20;
			this.num_sv.ToNative(intPtr7); 

			IntPtr intPtr8 = new IntPtr(native.ToPointer()) + 24;
			this.be.ToNative(intPtr8); 

        }

        /// <summary>
        /// This must equal 24 + 32 × tMIVOMEX_MSG_SSB_BE.GetNativeSize(). If the record size
        /// changes, this value changes too.
        /// </summary>
        public override int GetNativeSize()
        {
            return 2328;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
			if (! ((SimpleDataItem)this.reserved).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.iono_flag).LoadFromStringList(strings, index))
			{
				return false;
			}
			if (! this.iono_data.LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.time_flag).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.extd_gps_week).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_tow).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.num_sv).LoadFromStringList(strings, index))
			{
				return false;
			}
			if (! this.be.LoadFromStringList(strings, index))
			{
				return false;
			}
 
			return true;
        }

        public override void SaveToStringList(IList<string> strings)
        {

            ((SimpleDataItem)this.reserved).SaveToStringList(strings);
            ((SimpleDataItem)this.iono_flag).SaveToStringList(strings);
			this.iono_data.SaveToStringList(strings);
            ((SimpleDataItem)this.time_flag).SaveToStringList(strings);
            ((SimpleDataItem)this.extd_gps_week).SaveToStringList(strings);
            ((SimpleDataItem)this.gps_tow).SaveToStringList(strings);
            ((SimpleDataItem)this.num_sv).SaveToStringList(strings);
			this.be.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares all eight fields in declaration order, reserved included, and stops at the
            // first mismatch; a null obj or one of another type gives false.
            tMIVOMEX_MSG_SSB_BE_RSP rhs = obj as tMIVOMEX_MSG_SSB_BE_RSP;
            if (rhs == null)
            {
                return false;
            }
            if (! ((SimpleDataItem)this.reserved).Equals(rhs.reserved))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.iono_flag).Equals(rhs.iono_flag))
			{
				return false;
			}
			if (! this.iono_data.Equals(rhs.iono_data))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.time_flag).Equals(rhs.time_flag))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.extd_gps_week).Equals(rhs.extd_gps_week))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_tow).Equals(rhs.gps_tow))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.num_sv).Equals(rhs.num_sv))
			{
				return false;
			}
			if (! this.be.Equals(rhs.be))
			{
				return false;
			}
   
			return true;
        }

        /// <summary>
        /// Children are listed in the serializers' order, with iono_data and be added as whole
        /// nested items rather than flattened.
        /// </summary>
        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.reserved);
            list.Add(this.iono_flag);
            list.Add(this.iono_data);
            list.Add(this.time_flag);
            list.Add(this.extd_gps_week);
            list.Add(this.gps_tow);
            list.Add(this.num_sv);
            list.Add(this.be);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			if (! ((SimpleDataItem)this.reserved).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.iono_flag).LoadFromBinary(stream))
			{
				return false;
			}
			if (! this.iono_data.LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.time_flag).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.extd_gps_week).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_tow).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.num_sv).LoadFromBinary(stream))
			{
				return false;
			}
			if (! this.be.LoadFromBinary(stream))
			{
				return false;
			}

			return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {

            ((SimpleDataItem)this.reserved).SaveToBinary(stream);
            ((SimpleDataItem)this.iono_flag).SaveToBinary(stream);
			this.iono_data.SaveToBinary(stream);
            ((SimpleDataItem)this.time_flag).SaveToBinary(stream);
            ((SimpleDataItem)this.extd_gps_week).SaveToBinary(stream);
            ((SimpleDataItem)this.gps_tow).SaveToBinary(stream);
            ((SimpleDataItem)this.num_sv).SaveToBinary(stream);
			this.be.SaveToBinary(stream);
        }
        #endregion
    }
}
