/*
 * A measurement response pairs seven fixed header fields with an array of per-satellite records
 * and copies them between native memory, string lists and binary streams. The constructor builds
 * the array with the number 16 and the num_sv item. Every load, save and compare method handles
 * num_sv just before the array. Header fields sit at fixed native offsets with unused bytes
 * between some of them, and the array starts at offset 14 of a block that GetNativeSize reports as
 * 176 bytes. Each method forwards to each child in declaration order, and loading stops at the
 * first child that fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
    [DataItem("Measurement Response", "")]
    public class tMIVOMEX_MSG_SSB_MEAS_RSP : BaseDataItem
    {
        [DataItem("POS_REQ_ID", "Position/measurement response identifier")]
        public tMIVOMEX_UINT8 pos_req_id = new tMIVOMEX_UINT8();
        [DataItem("GPS_MEAS_FLAG", "If set to 0x00, all fields of the GPS measurement section are invalid")]
        public tMIVOMEX_UINT8 gps_meas_flag = new tMIVOMEX_UINT8();
        [DataItem("MEAS_ERROR_STATUS", "If set to 0x00, GPS measurement information is delivered and valid.")]
        public tMIVOMEX_UINT8 meas_error_status = new tMIVOMEX_UINT8();
        [DataItem("MEAS_GPS_WEEK", "Extended GPS week number since the beginning of the GPS reference, in number of weeks")]
        public tMIVOMEX_UINT16 meas_gps_week = new tMIVOMEX_UINT16();
        [DataItem("MEAS_GPS_SECONDS", "GPS time in the week when the position was computed.UNITS of 1/1000 seconds,")]
        public tMIVOMEX_UINT32 meas_gps_seconds = new tMIVOMEX_UINT32();
        [DataItem("TIME_ACCURACY", "Accuracy of GPS Measurement Time Tag")]
        public tMIVOMEX_UINT8 time_accuracy = new tMIVOMEX_UINT8();
        [DataItem("NUM_SVS", "Number of Satellite Measurements")]
        public tMIVOMEX_UINT8 num_sv = new tMIVOMEX_UINT8();

	/// <summary>
	/// Has no field initializer; the constructor creates it because it needs the num_sv item.
	/// </summary>
	public ArrayTypeVariable<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA> meas_per_sv_data;

        public tMIVOMEX_MSG_SSB_MEAS_RSP()
        {
	    // Field initializers run before the constructor body, so num_sv already exists when it is
	    // passed here together with 16.
	    meas_per_sv_data = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>(16,num_sv);
        }

        /// <summary>
        /// Offsets 0, 1 and 2 hold three single bytes. Byte 3 is skipped so the two-byte week sits
        /// at 4. Bytes 6 and 7 are skipped so the four-byte seconds value sits at 8. time_accuracy
        /// follows at 12, num_sv at 13 and the array from 14.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
        {
            IntPtr tempptr;

            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)pos_req_id).FromNative(thispointer, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 1);
            ((SimpleDataItem)gps_meas_flag).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 2);
            ((SimpleDataItem)meas_error_status).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)meas_gps_week).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 8);
            ((SimpleDataItem)meas_gps_seconds).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 12);
            ((SimpleDataItem)time_accuracy).FromNative(tempptr, fullNativeSize);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 13);
            ((SimpleDataItem)num_sv).FromNative(tempptr, fullNativeSize);

            // The array gets the same fullNativeSize as the scalar fields. From offset 14 there
            // are 162 bytes left of the 176 that GetNativeSize reports.
            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 14);
            ((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).FromNative(tempptr, fullNativeSize);
        }

        /// <summary>
        /// Uses the same offsets as FromNative, so a change to one offset has to be made in both
        /// methods.
        /// </summary>
        public override unsafe void ToNative(IntPtr native)
	{
            IntPtr tempptr; 

            IntPtr thispointer = new IntPtr(native.ToPointer());
            ((SimpleDataItem)pos_req_id).ToNative(thispointer);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 1);
            ((SimpleDataItem)gps_meas_flag).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 2);
            ((SimpleDataItem)meas_error_status).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 4);
            ((SimpleDataItem)meas_gps_week).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 8);
            ((SimpleDataItem)meas_gps_seconds).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 12);
            ((SimpleDataItem)time_accuracy).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 13);
            ((SimpleDataItem)num_sv).ToNative(tempptr);

            tempptr = new IntPtr(((Byte*)native.ToPointer()) + 14);
            ((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).ToNative(tempptr);
        }

        /// <summary>
        /// A constant, so it stays 176 whatever value num_sv holds.
        /// </summary>
        public override int GetNativeSize()
        {
            return 176;
        }

        /// <summary>
        /// One shared index pointer runs through the seven header fields and then the array, so the
        /// array's strings follow directly after num_sv's.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool LoadFromStringList( IList<string> strings, int* index)
        {
            if (!((SimpleDataItem)pos_req_id).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)gps_meas_flag).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_error_status).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_gps_week).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_gps_seconds).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((SimpleDataItem)time_accuracy).LoadFromStringList( strings, index))
            {
                return false;
            }
            // num_sv is loaded just before the array, so its new value is already set when the
            // array, built with the num_sv item, is loaded next.
            if (!((SimpleDataItem)num_sv).LoadFromStringList( strings, index))
            {
                return false;
            }
            if (!((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).LoadFromStringList( strings, index))
            {
                return false;
            }
	    return true;
        }

        /// <summary>
        /// Saves in the same order LoadFromStringList reads, with num_sv immediately before the
        /// array entries.
        /// </summary>
        public override void SaveToStringList( IList<string> strings)
        {
            ((SimpleDataItem)pos_req_id).SaveToStringList( strings);
            ((SimpleDataItem)gps_meas_flag).SaveToStringList( strings);
            ((SimpleDataItem)meas_error_status).SaveToStringList( strings);
            ((SimpleDataItem)meas_gps_week).SaveToStringList( strings);
            ((SimpleDataItem)meas_gps_seconds).SaveToStringList( strings);
            ((SimpleDataItem)time_accuracy).SaveToStringList( strings);
            ((SimpleDataItem)num_sv).SaveToStringList( strings);
            ((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).SaveToStringList( strings);

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(Object obj)
        {
            // Null or another type gives false. Header fields are compared first, then num_sv,
            // then the whole array as one child, and the first mismatch ends the check.
            tMIVOMEX_MSG_SSB_MEAS_RSP msg = obj as tMIVOMEX_MSG_SSB_MEAS_RSP;
            if (msg == null) return false;
            if (!((SimpleDataItem)pos_req_id).Equals(msg.pos_req_id)) return false;
            if (!((SimpleDataItem)gps_meas_flag).Equals(msg.gps_meas_flag)) return false;
            if (!((SimpleDataItem)meas_error_status).Equals(msg.meas_error_status)) return false;
            if (!((SimpleDataItem)meas_gps_week).Equals(msg.meas_gps_week)) return false;
            if (!((SimpleDataItem)meas_gps_seconds).Equals(msg.meas_gps_seconds)) return false;
            if (!((SimpleDataItem)time_accuracy).Equals(msg.time_accuracy)) return false;
            if (!((SimpleDataItem)num_sv).Equals(msg.num_sv)) return false;
            if (!((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).Equals(msg.meas_per_sv_data)) return false;
            return true;
        }

        public override IList<BaseDataItem> GetChildItems()
        {
            // The array is added as a single child after num_sv rather than as separate records;
            // the list is rebuilt on each call.
            List<BaseDataItem> list = new List<BaseDataItem>();
            list.Add(pos_req_id);
            list.Add(gps_meas_flag);
            list.Add(meas_error_status);
            list.Add(meas_gps_week);
            list.Add(meas_gps_seconds);
            list.Add(time_accuracy);
            list.Add(num_sv);
	    list.Add(meas_per_sv_data);
            return list;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // Reads the header fields in order from the current stream position, with no native
            // gaps in between.
            if (!((SimpleDataItem)pos_req_id).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)gps_meas_flag).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_error_status).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_gps_week).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)meas_gps_seconds).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((SimpleDataItem)time_accuracy).LoadFromBinary(stream))
            {
                return false;
            }
            // num_sv is read before the array, keeping the same order as the string path, so the
            // count item holds the new value when the array is read.
            if (!((SimpleDataItem)num_sv).LoadFromBinary(stream))
            {
                return false;
            }
            if (!((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).LoadFromBinary(stream))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes in the order LoadFromBinary reads, with num_sv just before the array.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            ((SimpleDataItem)pos_req_id).SaveToBinary(stream);
            ((SimpleDataItem)gps_meas_flag).SaveToBinary(stream);
            ((SimpleDataItem)meas_error_status).SaveToBinary(stream);
            ((SimpleDataItem)meas_gps_week).SaveToBinary(stream);
            ((SimpleDataItem)meas_gps_seconds).SaveToBinary(stream);
            ((SimpleDataItem)time_accuracy).SaveToBinary(stream);
            ((SimpleDataItem)num_sv).SaveToBinary(stream);
            ((ArrayType<tMIVOMEX_MSG_SSB_MEAS_PER_SV_DATA>)meas_per_sv_data).SaveToBinary(stream);
        }
    }
}
