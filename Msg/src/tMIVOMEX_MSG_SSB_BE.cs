/*
 * Converts one satellite's broadcast-ephemeris record between a 72-byte native buffer, a flat list
 * of strings and a binary stream. The record holds a validity flag, a health byte, a GPS week and
 * a nested block of ephemeris parameters. Each conversion, Equals and GetChildItems handle these
 * four in that same order, so the string and binary forms depend on position alone.
 */
namespace Msg
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [DataItem("Broadcast Ephemeris Response", "")]
    public class tMIVOMEX_MSG_SSB_BE : BaseDataItem
    {
        [DataItem("EPH_FLAG", "ephemeris parameter validity flag")]
        public tMIVOMEX_UINT8 eph_flag = new tMIVOMEX_UINT8();
        [DataItem("HEALTH", "Broadcast Ephemeris Health.0 means the satellite is healthy,")]
        public tMIVOMEX_UINT8 health = new tMIVOMEX_UINT8();
        [DataItem("GPS_WEEK", "gps week number")]
        public tMIVOMEX_UINT16 gps_week = new tMIVOMEX_UINT16();
        public tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS eph = new tMIVOMEX_MSG_SSB_EPHEMERIS_PARAMETERS();
        #region Public funcions

        /// <summary>
        /// Each field is read at a fixed byte offset from native: flag at 0, health at 1, the
        /// 2-byte week at 2 and the parameter block from 4. fullNativeSize is passed to every child
        /// unchanged, not reduced by the child's offset.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.eph_flag.FromNative(ptr, fullNativeSize); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 1;
			this.health.FromNative(intPtr2, fullNativeSize); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 2;
			this.gps_week.FromNative(intPtr3, fullNativeSize); 

			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 4;
			this.eph.FromNative(intPtr4, fullNativeSize); 

        }


        /// <summary>
        /// Writes at the same offsets FromNative reads, so the two methods must be changed
        /// together.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
        {
			IntPtr ptr = new IntPtr(native.ToPointer());
			this.eph_flag.ToNative(ptr); 

			IntPtr intPtr2 = new IntPtr(native.ToPointer()) + 1;
			this.health.ToNative(intPtr2); 

			IntPtr intPtr3 = new IntPtr(native.ToPointer()) + 2;
			this.gps_week.ToNative(intPtr3); 
			                       
			IntPtr intPtr4 = new IntPtr(native.ToPointer()) + 4;
			this.eph.ToNative(intPtr4); 

        }

        /// <summary>
        /// The 4 bytes of flag, health and week leave 72 - 4 = 68 bytes for eph. The list
        /// response's native size is derived from this value.
        /// </summary>
        public override int GetNativeSize()
        {
            return 72;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
			if (! ((SimpleDataItem)this.eph_flag).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.health).LoadFromStringList(strings, index))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_week).LoadFromStringList(strings, index))
			{
				return false;
			}
			if (! this.eph.LoadFromStringList(strings, index))
			{
				return false;
			}

			return true;
        }

        /// <summary>
        /// Appends in the order LoadFromStringList reads, so a saved list loads back field for
        /// field.
        /// </summary>
        public override void SaveToStringList(IList<string> strings)
        {

            ((SimpleDataItem)this.eph_flag).SaveToStringList(strings);
            ((SimpleDataItem)this.health).SaveToStringList(strings);
            ((SimpleDataItem)this.gps_week).SaveToStringList(strings);
			this.eph.SaveToStringList(strings);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // as yields null both for a null obj and for an object of another type, so both
            // compare unequal.
            tMIVOMEX_MSG_SSB_BE rhs = obj as tMIVOMEX_MSG_SSB_BE;
            if (rhs == null)
            {
                return false;
            }
            if (! ((SimpleDataItem)this.eph_flag).Equals(rhs.eph_flag))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.health).Equals(rhs.health))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_week).Equals(rhs.gps_week))
			{
				return false;
			}
			if (! this.eph.Equals(rhs.eph))
			{
				return false;
			}
   
			return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(this.eph_flag);
            list.Add(this.health);
            list.Add(this.gps_week);
            list.Add(this.eph);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
			if (! ((SimpleDataItem)this.eph_flag).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.health).LoadFromBinary(stream))
			{
				return false;
			}
 			if (! ((SimpleDataItem)this.gps_week).LoadFromBinary(stream))
			{
				return false;
			}
			if (! this.eph.LoadFromBinary(stream))
			{
				return false;
			}

			return true;
        }

        public override void SaveToBinary(BinaryReaderWriter stream)
        {

            ((SimpleDataItem)this.eph_flag).SaveToBinary(stream);
            ((SimpleDataItem)this.health).SaveToBinary(stream);
            ((SimpleDataItem)this.gps_week).SaveToBinary(stream);
			this.eph.SaveToBinary(stream);
        }
        #endregion
    }
}
