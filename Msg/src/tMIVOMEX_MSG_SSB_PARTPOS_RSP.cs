/*
 * Holds one position response message as a fixed set of typed field objects and converts it
 * between four forms: a native memory block of 2080 bytes, a list of strings, a binary stream and
 * a flat list of child items. The constructor builds every field through init, so each conversion
 * method can call straight into its children without null checks. Every method walks the same
 * nineteen fields in the same order, and each count is handled just before the array whose length
 * it holds. The two count fields are the very objects handed to their arrays as length items, so a
 * value loaded into a count is seen by its array through that shared reference.
 */
using System;
using System.Collections.Generic;
namespace Msg
{
      [DataItem("Partial Geotag Conversion Request", "")]
    public class tMIVOMEX_MSG_SSB_PARTPOS_RSP : BaseDataItem
    {
        [DataItem("Pos_req_id", "POS_REQ_ID that the returned position/measurements")]
        public tMIVOMEX_UINT8 pos_req_id;
        [DataItem("Pos_results_flag", "If set to 1,some fields in the position result section")]
        public tMIVOMEX_UINT8 pos_results_flag;
        [DataItem("Pos_err_status", "position results block validity")]
        public tMIVOMEX_UINT8 pos_err_status;
        [DataItem("Qos_value", "QoS value")]
        public tMIVOMEX_INT16 qos_value;
        [DataItem("Pos _type", "Bit Mask for Pos Type field")]
        public tMIVOMEX_UINT8 pos_type;
        [DataItem("DGPS_cor", "DGPS correction type")]
        public tMIVOMEX_UINT8 dgps_cor;
        [DataItem("GPS_week", "Extended GPS week number")]
        public tMIVOMEX_UINT16 gps_week;
        [DataItem("Lat", "Measured Latitude,units of 180/232 degrees,")]
        public tMIVOMEX_INT32 lat;
        [DataItem("Lon", "Measured Longitude,units of 360/232 degrees,")]
        public tMIVOMEX_INT32 lon;
        [DataItem("Vert_pos_height", "Height , Units 0.1 m, range of -500 m  to +6053.5 m")]
        public tMIVOMEX_UINT16 vert_pos_height;
        [DataItem("Velocity_horizontal", "Horizontal Velocity, units of 0.0625 meters/second,")]
        public tMIVOMEX_UINT16 velocity_horizontal;
        [DataItem("Velocity_heading", "Units of 360/216 degrees, Range from 0 to 360x(1-2-16) degrees.")]
        public tMIVOMEX_UINT16 velocity_heading;
        [DataItem("Velocity_vertical", "two's complement value of Vertical Velocity,")]
       
        public tMIVOMEX_INT8 velocity_vertical;
        [DataItem("Meas_time", "GPS Time for measurements estimated by software")]
        public tMIVOMEX_DOUBLE meas_time;
        [DataItem("Num_sv_meas_cnt", "Number of measurments available")]
        public tMIVOMEX_UINT8 num_sv_meas_cnt;
        /// <summary>
        /// Per-satellite measurement records. This field has no DataItem attribute of its own. Its
        /// length item is the same object as num_sv_meas_cnt (see init), so replacing
        /// num_sv_meas_cnt with a new object would leave the array still holding the old one.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_PARTPOS_SVMEAS> sat_meas;
        [DataItem("State_time", "GPS Time SV States estimated by software")]
        public tMIVOMEX_DOUBLE state_time;
        [DataItem("Num_sv_state_cnt", "Number of Sat States available")]
        public tMIVOMEX_UINT8 num_sv_state_cnt;
        /// <summary>
        /// Per-satellite state records. Its length item is shared with num_sv_state_cnt in the same
        /// way as sat_meas shares num_sv_meas_cnt, and the same rule about not reassigning one
        /// without the other applies.
        /// </summary>
        public ArrayTypeVariable<tMIVOMEX_MSG_SSB_PARTPOS_SVSTATE> sat_state;
      
         	  /// <summary>
         	  /// The constructor only runs init, so every field is non-null before FromNative,
         	  /// LoadFromStringList or LoadFromBinary runs. Those methods rely on this, since none
         	  /// of them checks a field for null.
         	  /// </summary>
         	  public tMIVOMEX_MSG_SSB_PARTPOS_RSP()
			  {

		init(); 
	  }
      
	  void init()
			{ 
	  
		pos_req_id = new tMIVOMEX_UINT8();
		pos_results_flag = new tMIVOMEX_UINT8(); 
		pos_err_status = new tMIVOMEX_UINT8(); 
		qos_value = new tMIVOMEX_INT16(); 
		pos_type = new tMIVOMEX_UINT8(); 
		dgps_cor = new tMIVOMEX_UINT8(); 
		gps_week = new tMIVOMEX_UINT16(); 
		lat = new tMIVOMEX_INT32(); 
		lon = new tMIVOMEX_INT32(); 
		vert_pos_height = new tMIVOMEX_UINT16(); 
		velocity_horizontal = new tMIVOMEX_UINT16(); 
		velocity_heading = new tMIVOMEX_UINT16();
		velocity_vertical = new tMIVOMEX_INT8();
		meas_time = new tMIVOMEX_DOUBLE(); 
		// One length object is created and stored both in num_sv_meas_cnt and inside sat_meas.
		// Because it is one reference, a count loaded into the field is the same object the array
		// holds. The 18 passed to the array is its slot capacity, matching the room the native
		// layout reserves below.
		tMIVOMEX_UINT8 __sat_meas_lenghtItem = new tMIVOMEX_UINT8(); 
		num_sv_meas_cnt = __sat_meas_lenghtItem;
						sat_meas = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_PARTPOS_SVMEAS>(18, __sat_meas_lenghtItem);
                
                state_time = new tMIVOMEX_DOUBLE(); 

		// Same pattern for the state array: one length object is shared by num_sv_state_cnt and
		// sat_state, again with a capacity of 18.
		tMIVOMEX_UINT8 __sat_state_lenghtItem = new tMIVOMEX_UINT8(); 
		num_sv_state_cnt = __sat_state_lenghtItem;
						sat_state = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_PARTPOS_SVSTATE>(18, __sat_state_lenghtItem);
                }
       

    
        /// <summary>
        /// Reads each field from a fixed byte offset in the native block, and the gaps between
        /// offsets match each field's natural alignment. For example, pos_err_status takes byte 2,
        /// so the 16-bit qos_value starts at 4. gps_week ends at byte 9, so the 32-bit lat starts
        /// at 12. velocity_vertical sits at byte 26, which pushes the double meas_time to 32.
        /// fullNativeSize is passed unchanged to every child.
        /// </summary>
        public override unsafe void FromNative(IntPtr native, int fullNativeSize)
		{
		byte* start = (byte*)native.ToPointer();

		pos_req_id.FromNative(new IntPtr(start), fullNativeSize);

		pos_results_flag.FromNative(new IntPtr(start + 1), fullNativeSize);

		pos_err_status.FromNative(new IntPtr(start + 2), fullNativeSize);

		qos_value.FromNative(new IntPtr(start + 4), fullNativeSize);

		pos_type.FromNative(new IntPtr(start + 6), fullNativeSize);

		dgps_cor.FromNative(new IntPtr(start + 7), fullNativeSize);

		gps_week.FromNative(new IntPtr(start + 8), fullNativeSize);

		lat.FromNative(new IntPtr(start + 12), fullNativeSize);

		lon.FromNative(new IntPtr(start + 16), fullNativeSize);

		vert_pos_height.FromNative(new IntPtr(start + 20), fullNativeSize);

		velocity_horizontal.FromNative(new IntPtr(start + 22), fullNativeSize);

                velocity_heading.FromNative(new IntPtr(start + 24), fullNativeSize);

		velocity_vertical.FromNative(new IntPtr(start + 26), fullNativeSize);

		meas_time.FromNative(new IntPtr(start + 32), fullNativeSize);

		// Keep this order. The count is loaded into the shared length object before sat_meas reads
		// its block.
		num_sv_meas_cnt.FromNative(new IntPtr(start + 40), fullNativeSize);

		// The array starts at 48, past the one-byte count at 40 and the padding up to 8-byte
		// alignment. state_time begins at 480, which leaves 432 bytes for this region, or 24 bytes
		// for each of the 18 slots.
		sat_meas.FromNative(new IntPtr(start + 48), fullNativeSize);

		// state_time at 480 and num_sv_state_cnt at 488 repeat the meas_time and count pattern at
		// 32 and 40, with the same padding up to 496 before the second array.
		state_time.FromNative(new IntPtr(start + 480), fullNativeSize);

		num_sv_state_cnt.FromNative(new IntPtr(start + 488), fullNativeSize);

		// sat_state starts at 496 and the block ends at 2080 (see GetNativeSize), which leaves
		// 1584 bytes, or 88 bytes for each of the 18 slots.
		sat_state.FromNative(new IntPtr(start + 496), fullNativeSize);

	}
    
		/// <summary>
		/// Writes the fields back at the same offsets FromNative reads, so the two offset lists
		/// must be changed together. This method itself writes nothing to the padding bytes 3,
		/// 10–11, 27–31, 41–47 and 489–495.
		/// </summary>
		public override unsafe void ToNative(IntPtr native)
		{
		byte* start = (byte*)native.ToPointer();
                
		pos_req_id.ToNative(new IntPtr(start));
                
		pos_results_flag.ToNative(new IntPtr(start + 1));
                
		pos_err_status.ToNative(new IntPtr(start + 2));
                
		qos_value.ToNative(new IntPtr(start + 4));
                
		pos_type.ToNative(new IntPtr(start + 6));
                
		dgps_cor.ToNative(new IntPtr(start + 7));
                
		gps_week.ToNative(new IntPtr(start + 8));
                
		lat.ToNative(new IntPtr(start + 12));
                
		lon.ToNative(new IntPtr(start + 16));
                
		vert_pos_height.ToNative(new IntPtr(start + 20));
                
		velocity_horizontal.ToNative(new IntPtr(start + 22));

		velocity_heading.ToNative(new IntPtr(start + 24));

		velocity_vertical.ToNative(new IntPtr(start + 26));

		meas_time.ToNative(new IntPtr(start + 32));
                 
		num_sv_meas_cnt.ToNative(new IntPtr(start + 40));
	
		sat_meas.ToNative(new IntPtr(start + 48));
                 
		state_time.ToNative(new IntPtr(start + 480));

                num_sv_state_cnt.ToNative(new IntPtr(start + 488));

                sat_state.ToNative(new IntPtr(start + 496));

	}     
    
		/// <summary>
		/// Fixed size of the native block, counted from pos_req_id at offset 0 to the end of
		/// sat_state's region. FromNative and ToNative reach up to this offset, so the buffer they
		/// are given must be at least this large. Any change to an offset or an array capacity has
		/// to be matched here.
		/// </summary>
		public override int GetNativeSize()
		{
				return 2080;
	}
    
		/// <summary>
		/// Reads the fields in declaration order. This method never moves *index itself, so each
		/// child must advance it past the strings it consumes. The first child that fails ends the
		/// load with false, and fields before it keep their newly loaded values, so a failed load
		/// can leave the message partly updated. The order must match SaveToStringList.
		/// </summary>
		public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
        {
            if (!pos_req_id.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!pos_results_flag.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!pos_err_status.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!qos_value.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!pos_type.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!dgps_cor.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!gps_week.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!lat.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!lon.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!vert_pos_height.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!velocity_horizontal.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!velocity_heading.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!velocity_vertical.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!meas_time.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            // The count is read before sat_meas so the shared length object holds the incoming
            // value by the time the array loads.
            if (!num_sv_meas_cnt.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!sat_meas.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!state_time.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            // Same ordering rule for the state count and sat_state.
            if (!num_sv_state_cnt.LoadFromStringList(strings, index))
            {
                return false;
            }
         

            if (!sat_state.LoadFromStringList(strings, index))
            {
                return false;
            }
         
            return true;
        }
    
		/// <summary>
		/// Appends every field's strings in the order LoadFromStringList reads them. A list saved
		/// here can therefore be loaded back starting from the index where this message's strings
		/// begin.
		/// </summary>
		public override void SaveToStringList(IList<string> strings)
        {
            pos_req_id.SaveToStringList(strings);
         
            pos_results_flag.SaveToStringList(strings);
         
            pos_err_status.SaveToStringList(strings);
         
            qos_value.SaveToStringList(strings);
         
            pos_type.SaveToStringList(strings);
         
            dgps_cor.SaveToStringList(strings);
         
            gps_week.SaveToStringList(strings);
         
            lat.SaveToStringList(strings);
         
            lon.SaveToStringList(strings);
         
            vert_pos_height.SaveToStringList(strings);
         
            velocity_horizontal.SaveToStringList(strings);
         
            velocity_heading.SaveToStringList(strings);
         
            velocity_vertical.SaveToStringList(strings);
         
            meas_time.SaveToStringList(strings);
         
            num_sv_meas_cnt.SaveToStringList(strings);
         
            sat_meas.SaveToStringList(strings);
         
            state_time.SaveToStringList(strings);
         
            num_sv_state_cnt.SaveToStringList(strings);
         
            sat_state.SaveToStringList(strings);
        }
    
		/// <summary>
		/// Equal only to another tMIVOMEX_MSG_SSB_PARTPOS_RSP whose fields are all equal. Returns
		/// false for null or any other type. Each array is compared after its count.
		/// </summary>
		public override bool Equals(object obj)
        {

            var compared = obj as tMIVOMEX_MSG_SSB_PARTPOS_RSP;
            if (compared == null)
            {
                return false;
            }

            // Fields are compared in serialization order, and the first mismatch returns false
            // without checking the rest. Each child decides its own equality.
            if (pos_req_id.Equals(compared.pos_req_id) == false)
            {
                return false;
            }

            if (pos_results_flag.Equals(compared.pos_results_flag) == false)
            {
                return false;
            }

            if (pos_err_status.Equals(compared.pos_err_status) == false)
            {
                return false;
            }

            if (qos_value.Equals(compared.qos_value) == false)
            {
                return false;
            }

            if (pos_type.Equals(compared.pos_type) == false)
            {
                return false;
            }

            if (dgps_cor.Equals(compared.dgps_cor) == false)
            {
                return false;
            }

            if (gps_week.Equals(compared.gps_week) == false)
            {
                return false;
            }

            if (lat.Equals(compared.lat) == false)
            {
                return false;
            }

            if (lon.Equals(compared.lon) == false)
            {
                return false;
            }

            if (vert_pos_height.Equals(compared.vert_pos_height) == false)
            {
                return false;
            }

            if (velocity_horizontal.Equals(compared.velocity_horizontal) == false)
            {
                return false;
            }

            if (velocity_heading.Equals(compared.velocity_heading) == false)
            {
                return false;
            }

            if (velocity_vertical.Equals(compared.velocity_vertical) == false)
            {
                return false;
            }

            if (meas_time.Equals(compared.meas_time) == false)
            {
                return false;
            }

            if (num_sv_meas_cnt.Equals(compared.num_sv_meas_cnt) == false)
            {
                return false;
            }

            // By this point num_sv_meas_cnt has already matched, so reaching the array comparison
            // means both messages report the same measurement count.
            if (sat_meas.Equals(compared.sat_meas) == false)
            {
                return false;
            }

            if (state_time.Equals(compared.state_time) == false)
            {
                return false;
            }

            if (num_sv_state_cnt.Equals(compared.num_sv_state_cnt) == false)
            {
                return false;
            }

            if (sat_state.Equals(compared.sat_state) == false)
            {
                return false;
            }
            return true;
        }     
    
		/// <summary>
		/// Builds a new list on each call, in serialization order. The list holds the live field
		/// objects, so changes made through the items change this message. num_sv_meas_cnt and
		/// num_sv_state_cnt appear as items in their own right, while the same objects also sit
		/// inside their arrays as length items.
		/// </summary>
		public override IList<BaseDataItem> GetChildItems()
        {
            var items = new List<BaseDataItem>();
            items.Add(pos_req_id);
            items.Add(pos_results_flag);
            items.Add(pos_err_status);
            items.Add(qos_value);
            items.Add(pos_type);
            items.Add(dgps_cor);
            items.Add(gps_week);
            items.Add(lat);
            items.Add(lon);
            items.Add(vert_pos_height);
            items.Add(velocity_horizontal);
            items.Add(velocity_heading);
            items.Add(velocity_vertical);
            items.Add(meas_time);
            items.Add(num_sv_meas_cnt);
            items.Add(sat_meas);
            items.Add(state_time);
            items.Add(num_sv_state_cnt);
            items.Add(sat_state);
            return items;
        }
 
        /// <summary>
        /// Follows the same sequential, stop-at-first-failure pattern as LoadFromStringList,
        /// reading from the stream through each child in turn. On a false return, the fields read
        /// before the failing one stay updated.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {


                if (!pos_req_id.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!pos_results_flag.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!pos_err_status.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!qos_value.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!pos_type.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!dgps_cor.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!gps_week.LoadFromBinary(stream))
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
             

                if (!vert_pos_height.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!velocity_horizontal.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!velocity_heading.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!velocity_vertical.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!meas_time.LoadFromBinary(stream))
                {
                    return false;
                }
             

                // The count is read before sat_meas for the same reason as in FromNative: the
                // array's shared length object must already hold the new value.
                if (!num_sv_meas_cnt.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!sat_meas.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!state_time.LoadFromBinary(stream))
                {
                    return false;
                }
             

                // Same ordering rule for the state count ahead of sat_state.
                if (!num_sv_state_cnt.LoadFromBinary(stream))
                {
                    return false;
                }
             

                if (!sat_state.LoadFromBinary(stream))
                {
                    return false;
                }
                   
            return true;
        }
        
        /// <summary>
        /// Writes the fields in the order LoadFromBinary reads them, counts before arrays. There is
        /// no status result, so a caller cannot tell from this method whether every child wrote
        /// successfully.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            pos_req_id.SaveToBinary(stream);
         
            pos_results_flag.SaveToBinary(stream);
         
            pos_err_status.SaveToBinary(stream);
         
            qos_value.SaveToBinary(stream);
         
            pos_type.SaveToBinary(stream);
         
            dgps_cor.SaveToBinary(stream);
         
            gps_week.SaveToBinary(stream);
         
            lat.SaveToBinary(stream);
         
            lon.SaveToBinary(stream);
         
            vert_pos_height.SaveToBinary(stream);
         
            velocity_horizontal.SaveToBinary(stream);

            velocity_heading.SaveToBinary(stream);
         
            velocity_vertical.SaveToBinary(stream);
         
            meas_time.SaveToBinary(stream);
         
            num_sv_meas_cnt.SaveToBinary(stream);
         
            sat_meas.SaveToBinary(stream);
         
            state_time.SaveToBinary(stream);
         
            num_sv_state_cnt.SaveToBinary(stream);
         
            sat_state.SaveToBinary(stream);
        }
        
    }
    
    
}
