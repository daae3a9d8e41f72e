/*
 * Mirrors a 60-byte native GNSS state record as a set of 22 typed child items, and moves that data
 * between raw memory, a string list, a binary stream and the object itself. FromNative and
 * ToNative place each child at a fixed byte offset from the record start. The string-list and
 * binary methods have no offsets and just walk the children one after another. Every method visits
 * the children in the same declaration order, so adding, removing or reordering a field means
 * editing FromNative, ToNative, GetNativeSize, both string methods, both binary methods, Equals
 * and GetChildItems together.
 */
namespace Msg
{
    /// <summary>
    /// The class-level attribute gives the item the display name STATE_INFO with an empty
    /// description. Each field's own DataItemAttribute carries its name and description text, while
    /// the byte offsets exist only inside FromNative and ToNative.
    /// </summary>
    [DataItemAttribute("STATE_INFO", "")]
    public class tMIVOMEX_MSG_SSB_GNSS_STATE_INFO : BaseDataItem
    {
        /// <summary>
        /// Starts the native record at offset 0. The three bit-field bytes mode, status and
        /// dr_status occupy offsets 0, 1 and 2. Offset 3 is mapped by no field, and gps_off_time
        /// begins at offset 4.
        /// </summary>
        [DataItemAttribute("Mode", "Bit field:")]
        public tMIVOMEX_UINT8     mode = new tMIVOMEX_UINT8();

        [DataItemAttribute("Status", "Bit field:")]
        public tMIVOMEX_UINT8     status = new tMIVOMEX_UINT8();

        [DataItemAttribute("DR_Status", "Bit field:")]
        public tMIVOMEX_UINT8     dr_status = new tMIVOMEX_UINT8();

        /// <summary>
        /// Occupies native offsets 4 to 7.
        /// </summary>
        [DataItemAttribute("GPS_OFF_TIME", "Number of seconds GPS was off")]
        public tMIVOMEX_UINT32    gps_off_time = new tMIVOMEX_UINT32();

        /// <summary>
        /// Occupies native offsets 8 and 9. Bytes 10 and 11 belong to no field, and gps_tow starts
        /// at offset 12.
        /// </summary>
        [DataItemAttribute("GSP_WEEK", "GPS week number in weeks")]
        public tMIVOMEX_UINT16    gps_week = new tMIVOMEX_UINT16();

        /// <summary>
        /// A week holds 7 × 86,400,000 = 604,800,000 ms, which is why the top of the stated range
        /// is 604,799,000. For example, 90,061,000 ms is 86,400,000 + 3,661,000: one day, one hour,
        /// one minute and one second into the week. Native offsets 12 to 15.
        /// </summary>
        [DataItemAttribute("GPS_TOW", "GPS time of week in 1 ms, 0..604,799,000 ms")]
        public tMIVOMEX_UINT32    gps_tow = new tMIVOMEX_UINT32();

        /// <summary>
        /// The UTC group is packed with no gaps: year at offsets 16 and 17, month at 18, day at 19,
        /// hour at 20, minute at 21, and the two-byte second field at 22 and 23.
        /// </summary>
        [DataItemAttribute("UTC_YEAR", "")]
        public tMIVOMEX_UINT16    utc_year = new tMIVOMEX_UINT16();

        [DataItemAttribute("Month", "")]
        public tMIVOMEX_UINT8     utc_month = new tMIVOMEX_UINT8();

        [DataItemAttribute("Day", "")]
        public tMIVOMEX_UINT8     utc_day = new tMIVOMEX_UINT8();

        [DataItemAttribute("Hour", "")]
        public tMIVOMEX_UINT8     utc_hour = new tMIVOMEX_UINT8();

        [DataItemAttribute("Minute", "")]
        public tMIVOMEX_UINT8     utc_min = new tMIVOMEX_UINT8();

        [DataItemAttribute("Second", "")]
        public tMIVOMEX_UINT16    utc_sec = new tMIVOMEX_UINT16();

        /// <summary>
        /// Signed, so southern latitudes are negative. For example, -337,000,000 × 1e-7 gives -33.7
        /// degrees. Native offsets 24 to 27.
        /// </summary>
        [DataItemAttribute("Latitude", "Latitude in 1e-7 degrees,")]
        public tMIVOMEX_INT32     lat = new tMIVOMEX_INT32();

        /// <summary>
        /// Signed, in the same 1e-7 degree scale as lat. For example, 1,512,000,000 gives 151.2
        /// degrees. Native offsets 28 to 31.
        /// </summary>
        [DataItemAttribute("Longitude", "Longitude in 1e-7 degrees,")]
        public tMIVOMEX_INT32     lon = new tMIVOMEX_INT32();

        /// <summary>
        /// Signed, so heights below the ellipsoid are representable. For example, 12,345 gives
        /// 123.45 m and -250 gives -2.50 m. Native offsets 32 to 35.
        /// </summary>
        [DataItemAttribute("Altitude_Ellips", "Altitude from Ellipsoid in 0.01 meters,")]
        public tMIVOMEX_INT32     alt_ellips = new tMIVOMEX_INT32();

        /// <summary>
        /// Unsigned hundredths of a degree. For example, 27,000 gives 270.00 degrees. This field
        /// occupies native offsets 36 and 37. Bytes 38 and 39 are mapped by no field, and
        /// valid_ephemeris starts at 40.
        /// </summary>
        [DataItemAttribute("Heading", "Heading, from True North in 0.01 degrees,")]
        public tMIVOMEX_UINT16    heading = new tMIVOMEX_UINT16();

        /// <summary>
        /// Read as a 32-bit bitmap, with each set bit marking one satellite. For example, a value
        /// of 5 has bits 0 and 2 set. Native offsets 40 to 43.
        /// </summary>
        [DataItemAttribute("Valid_Ephemeris", "SV with valid ephemeris data. Bitmap.")]
        public tMIVOMEX_UINT32    valid_ephemeris = new tMIVOMEX_UINT32();

        /// <summary>
        /// Bitmap in the same form as valid_ephemeris, at native offsets 44 to 47.
        /// </summary>
        [DataItemAttribute("Collected_Almanac", "SV with collected almanac data,")]
        public tMIVOMEX_UINT32    collected_almanac = new tMIVOMEX_UINT32();

        /// <summary>
        /// The two almanac week numbers sit back to back: this one at offsets 48 and 49,
        /// factory_almanac_week at 50 and 51.
        /// </summary>
        [DataItemAttribute("Collected_Almanac_Week", "week of the oldest collected almanac")]
        public tMIVOMEX_UINT16    collected_almanac_week = new tMIVOMEX_UINT16();

        [DataItemAttribute("", "eek of the factory collected almanac")]
        public tMIVOMEX_UINT16    factory_almanac_week = new tMIVOMEX_UINT16();

        /// <summary>
        /// Signed, so drift in either direction can be stored. Native offsets 52 to 55.
        /// </summary>
        [DataItemAttribute("Clock_Drift", "")]
        public tMIVOMEX_INT32     clk_drift = new tMIVOMEX_INT32();

        /// <summary>
        /// Last child in every method and at native offsets 56 to 59, so it ends exactly at the 60
        /// bytes GetNativeSize reports.
        /// </summary>
        [DataItemAttribute("Session Number", "")]
        public tMIVOMEX_UINT32    session_number = new tMIVOMEX_UINT32();
        /// <summary>
        /// Does nothing beyond the base constructor. C# runs the field initializers above before
        /// base() runs, so every child object already exists and is non-null by the time any method
        /// here is called.
        /// </summary>
        public tMIVOMEX_MSG_SSB_GNSS_STATE_INFO()
            : base()
        {
        }

        /// <summary>
        /// Fills each child from native memory at the child's fixed offset. Every address is
        /// computed from the original native pointer rather than from the previous child's address,
        /// so changing one offset shifts no other field. The highest offset used is 56, for
        /// session_number, which fits the 60 bytes from GetNativeSize. fullNativeSize is handed
        /// unchanged to every child and is not used by this method itself.
        /// </summary>
        public override unsafe void FromNative(System.IntPtr native, int fullNativeSize)
        {
            // For mode, b is simply native, so mode is read at offset 0.
            System.IntPtr  b;
            b = native;
            this.mode.FromNative(b, fullNativeSize);
            // Each nativeptrCasted_ variable is named after the field just read but holds the
            // address of the next field. This one points at offset 1, which is where status is
            // read.
            System.IntPtr  nativeptrCasted_mode;
            // The pointer goes through long for the byte arithmetic, so adding 1 moves one byte
            // regardless of the type the children read.
            nativeptrCasted_mode = new System.IntPtr((void*)((long)(native.ToPointer()) + 1));
            this.status.FromNative(nativeptrCasted_mode, fullNativeSize);
            System.IntPtr  nativeptrCasted_status;
            nativeptrCasted_status = new System.IntPtr((void*)((long)(native.ToPointer()) + 2));
            this.dr_status.FromNative(nativeptrCasted_status, fullNativeSize);
            System.IntPtr  nativeptrCasted_dr_status;
            // Jumps from 2 to 4, leaving byte 3 unread.
            nativeptrCasted_dr_status = new System.IntPtr((void*)((long)(native.ToPointer()) + 4));
            this.gps_off_time.FromNative(nativeptrCasted_dr_status, fullNativeSize);
            System.IntPtr  nativeptrCasted_gps_off_time;
            nativeptrCasted_gps_off_time = new System.IntPtr((void*)((long)(native.ToPointer()) + 8));
            this.gps_week.FromNative(nativeptrCasted_gps_off_time, fullNativeSize);
            System.IntPtr  nativeptrCasted_gps_week;
            // Jumps from 8 to 12, leaving bytes 10 and 11 unread.
            nativeptrCasted_gps_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 12));
            this.gps_tow.FromNative(nativeptrCasted_gps_week, fullNativeSize);
            System.IntPtr  nativeptrCasted_gps_tow;
            nativeptrCasted_gps_tow = new System.IntPtr((void*)((long)(native.ToPointer()) + 16));
            this.utc_year.FromNative(nativeptrCasted_gps_tow, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_year;
            nativeptrCasted_utc_year = new System.IntPtr((void*)((long)(native.ToPointer()) + 18));
            this.utc_month.FromNative(nativeptrCasted_utc_year, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_month;
            nativeptrCasted_utc_month = new System.IntPtr((void*)((long)(native.ToPointer()) + 19));
            this.utc_day.FromNative(nativeptrCasted_utc_month, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_day;
            nativeptrCasted_utc_day = new System.IntPtr((void*)((long)(native.ToPointer()) + 20));
            this.utc_hour.FromNative(nativeptrCasted_utc_day, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_hour;
            nativeptrCasted_utc_hour = new System.IntPtr((void*)((long)(native.ToPointer()) + 21));
            this.utc_min.FromNative(nativeptrCasted_utc_hour, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_min;
            nativeptrCasted_utc_min = new System.IntPtr((void*)((long)(native.ToPointer()) + 22));
            this.utc_sec.FromNative(nativeptrCasted_utc_min, fullNativeSize);
            System.IntPtr  nativeptrCasted_utc_sec;
            // utc_sec started at 22 and takes two bytes, so lat follows directly at 24.
            nativeptrCasted_utc_sec = new System.IntPtr((void*)((long)(native.ToPointer()) + 24));
            this.lat.FromNative(nativeptrCasted_utc_sec, fullNativeSize);
            System.IntPtr  nativeptrCasted_lat;
            nativeptrCasted_lat = new System.IntPtr((void*)((long)(native.ToPointer()) + 28));
            this.lon.FromNative(nativeptrCasted_lat, fullNativeSize);
            System.IntPtr  nativeptrCasted_lon;
            nativeptrCasted_lon = new System.IntPtr((void*)((long)(native.ToPointer()) + 32));
            this.alt_ellips.FromNative(nativeptrCasted_lon, fullNativeSize);
            System.IntPtr  nativeptrCasted_alt_ellips;
            nativeptrCasted_alt_ellips = new System.IntPtr((void*)((long)(native.ToPointer()) + 36));
            this.heading.FromNative(nativeptrCasted_alt_ellips, fullNativeSize);
            System.IntPtr  nativeptrCasted_heading;
            // heading started at 36, and the jump to 40 leaves bytes 38 and 39 unread.
            nativeptrCasted_heading = new System.IntPtr((void*)((long)(native.ToPointer()) + 40));
            this.valid_ephemeris.FromNative(nativeptrCasted_heading, fullNativeSize);
            System.IntPtr  nativeptrCasted_valid_ephemeris;
            nativeptrCasted_valid_ephemeris = new System.IntPtr((void*)((long)(native.ToPointer()) + 44));
            this.collected_almanac.FromNative(nativeptrCasted_valid_ephemeris, fullNativeSize);
            System.IntPtr  nativeptrCasted_collected_almanac;
            nativeptrCasted_collected_almanac = new System.IntPtr((void*)((long)(native.ToPointer()) + 48));
            this.collected_almanac_week.FromNative(nativeptrCasted_collected_almanac, fullNativeSize);
            System.IntPtr  nativeptrCasted_collected_almanac_week;
            nativeptrCasted_collected_almanac_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 50));
            this.factory_almanac_week.FromNative(nativeptrCasted_collected_almanac_week, fullNativeSize);
            System.IntPtr  nativeptrCasted_factory_almanac_week;
            nativeptrCasted_factory_almanac_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 52));
            this.clk_drift.FromNative(nativeptrCasted_factory_almanac_week, fullNativeSize);
            System.IntPtr  nativeptrCasted_clk_drift;
            // Last address used: session_number at offset 56.
            nativeptrCasted_clk_drift = new System.IntPtr((void*)((long)(native.ToPointer()) + 56));
            this.session_number.FromNative(nativeptrCasted_clk_drift, fullNativeSize);
        }

        /// <summary>
        /// Writes each child into caller-supplied memory at the same offsets FromNative reads, so
        /// the two tables must stay identical. Bytes 3, 10, 11, 38 and 39 are never written here
        /// and keep whatever the buffer already held. A buffer that is not cleared beforehand
        /// therefore carries its old contents in those positions.
        /// </summary>
        public override unsafe void ToNative(System.IntPtr native)
        {
            // mode is written at offset 0, directly at native.
            System.IntPtr  b;
            b = native;
            this.mode.ToNative(b);
            // As in FromNative, this variable holds the address of the following field (status at
            // offset 1), not of mode.
            System.IntPtr  nativeptrCasted_mode;
            nativeptrCasted_mode = new System.IntPtr((void*)((long)(native.ToPointer()) + 1));
            this.status.ToNative(nativeptrCasted_mode);
            System.IntPtr  nativeptrCasted_status;
            nativeptrCasted_status = new System.IntPtr((void*)((long)(native.ToPointer()) + 2));
            this.dr_status.ToNative(nativeptrCasted_status);
            System.IntPtr  nativeptrCasted_dr_status;
            // Offset 4 for gps_off_time. Byte 3 is skipped and left as it was.
            nativeptrCasted_dr_status = new System.IntPtr((void*)((long)(native.ToPointer()) + 4));
            this.gps_off_time.ToNative(nativeptrCasted_dr_status);
            System.IntPtr  nativeptrCasted_gps_off_time;
            nativeptrCasted_gps_off_time = new System.IntPtr((void*)((long)(native.ToPointer()) + 8));
            this.gps_week.ToNative(nativeptrCasted_gps_off_time);
            System.IntPtr  nativeptrCasted_gps_week;
            // Offset 12 for gps_tow. Bytes 10 and 11 are skipped.
            nativeptrCasted_gps_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 12));
            this.gps_tow.ToNative(nativeptrCasted_gps_week);
            System.IntPtr  nativeptrCasted_gps_tow;
            nativeptrCasted_gps_tow = new System.IntPtr((void*)((long)(native.ToPointer()) + 16));
            this.utc_year.ToNative(nativeptrCasted_gps_tow);
            System.IntPtr  nativeptrCasted_utc_year;
            nativeptrCasted_utc_year = new System.IntPtr((void*)((long)(native.ToPointer()) + 18));
            this.utc_month.ToNative(nativeptrCasted_utc_year);
            System.IntPtr  nativeptrCasted_utc_month;
            nativeptrCasted_utc_month = new System.IntPtr((void*)((long)(native.ToPointer()) + 19));
            this.utc_day.ToNative(nativeptrCasted_utc_month);
            System.IntPtr  nativeptrCasted_utc_day;
            nativeptrCasted_utc_day = new System.IntPtr((void*)((long)(native.ToPointer()) + 20));
            this.utc_hour.ToNative(nativeptrCasted_utc_day);
            System.IntPtr  nativeptrCasted_utc_hour;
            nativeptrCasted_utc_hour = new System.IntPtr((void*)((long)(native.ToPointer()) + 21));
            this.utc_min.ToNative(nativeptrCasted_utc_hour);
            System.IntPtr  nativeptrCasted_utc_min;
            nativeptrCasted_utc_min = new System.IntPtr((void*)((long)(native.ToPointer()) + 22));
            this.utc_sec.ToNative(nativeptrCasted_utc_min);
            System.IntPtr  nativeptrCasted_utc_sec;
            nativeptrCasted_utc_sec = new System.IntPtr((void*)((long)(native.ToPointer()) + 24));
            this.lat.ToNative(nativeptrCasted_utc_sec);
            System.IntPtr  nativeptrCasted_lat;
            nativeptrCasted_lat = new System.IntPtr((void*)((long)(native.ToPointer()) + 28));
            this.lon.ToNative(nativeptrCasted_lat);
            System.IntPtr  nativeptrCasted_lon;
            nativeptrCasted_lon = new System.IntPtr((void*)((long)(native.ToPointer()) + 32));
            this.alt_ellips.ToNative(nativeptrCasted_lon);
            System.IntPtr  nativeptrCasted_alt_ellips;
            nativeptrCasted_alt_ellips = new System.IntPtr((void*)((long)(native.ToPointer()) + 36));
            this.heading.ToNative(nativeptrCasted_alt_ellips);
            System.IntPtr  nativeptrCasted_heading;
            // Offset 40 for valid_ephemeris. Bytes 38 and 39 are skipped.
            nativeptrCasted_heading = new System.IntPtr((void*)((long)(native.ToPointer()) + 40));
            this.valid_ephemeris.ToNative(nativeptrCasted_heading);
            System.IntPtr  nativeptrCasted_valid_ephemeris;
            nativeptrCasted_valid_ephemeris = new System.IntPtr((void*)((long)(native.ToPointer()) + 44));
            this.collected_almanac.ToNative(nativeptrCasted_valid_ephemeris);
            System.IntPtr  nativeptrCasted_collected_almanac;
            nativeptrCasted_collected_almanac = new System.IntPtr((void*)((long)(native.ToPointer()) + 48));
            this.collected_almanac_week.ToNative(nativeptrCasted_collected_almanac);
            System.IntPtr  nativeptrCasted_collected_almanac_week;
            nativeptrCasted_collected_almanac_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 50));
            this.factory_almanac_week.ToNative(nativeptrCasted_collected_almanac_week);
            System.IntPtr  nativeptrCasted_factory_almanac_week;
            nativeptrCasted_factory_almanac_week = new System.IntPtr((void*)((long)(native.ToPointer()) + 52));
            this.clk_drift.ToNative(nativeptrCasted_factory_almanac_week);
            System.IntPtr  nativeptrCasted_clk_drift;
            // Offset 56 is the last write, for session_number.
            nativeptrCasted_clk_drift = new System.IntPtr((void*)((long)(native.ToPointer()) + 56));
            this.session_number.ToNative(nativeptrCasted_clk_drift);
        }

        /// <summary>
        /// 60 is session_number's offset 56 plus its 4 bytes. The figure includes the five unmapped
        /// bytes (3, 10 to 11, 38 to 39), so it is larger than the sum of the field sizes, which is
        /// 55. Any offset change in FromNative or ToNative must be reflected here.
        /// </summary>
        public override int GetNativeSize()
        {
            return 60;
        }


        /// <summary>
        /// Loads the children in declaration order from strings, starting at the position *index.
        /// The same index pointer is handed to every child, so each child continues from wherever
        /// the previous one left it. At the first child that returns false, the method returns
        /// false immediately: later children are not touched, and those already loaded are not
        /// restored. The order must match SaveToStringList, or values land in the wrong fields.
        /// </summary>
        public override unsafe bool LoadFromStringList(System.Collections.Generic.IList<string> strings, int* index)
        {
            // mode is read first because SaveToStringList writes it first.
            if ((this.mode.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.status.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.dr_status.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.gps_off_time.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.gps_week.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.gps_tow.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_year.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_month.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_day.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_hour.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_min.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.utc_sec.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.lat.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.lon.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.alt_ellips.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.heading.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.valid_ephemeris.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac_week.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.factory_almanac_week.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            if ((this.clk_drift.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            // session_number is the last entry, so true is returned only once all 22 children have
            // loaded.
            if ((this.session_number.LoadFromStringList(strings, index) == false)) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends each child's strings to the end of the list in the same order LoadFromStringList
        /// reads them. If the list already holds entries, a later load must start *index at the
        /// position where these were appended.
        /// </summary>
        public override void SaveToStringList(System.Collections.Generic.IList<string> strings)
        {
            // This list of calls must stay in step with LoadFromStringList, GetChildItems and the
            // binary methods.
            this.mode.SaveToStringList(strings);
            this.status.SaveToStringList(strings);
            this.dr_status.SaveToStringList(strings);
            this.gps_off_time.SaveToStringList(strings);
            this.gps_week.SaveToStringList(strings);
            this.gps_tow.SaveToStringList(strings);
            this.utc_year.SaveToStringList(strings);
            this.utc_month.SaveToStringList(strings);
            this.utc_day.SaveToStringList(strings);
            this.utc_hour.SaveToStringList(strings);
            this.utc_min.SaveToStringList(strings);
            this.utc_sec.SaveToStringList(strings);
            this.lat.SaveToStringList(strings);
            this.lon.SaveToStringList(strings);
            this.alt_ellips.SaveToStringList(strings);
            this.heading.SaveToStringList(strings);
            this.valid_ephemeris.SaveToStringList(strings);
            this.collected_almanac.SaveToStringList(strings);
            this.collected_almanac_week.SaveToStringList(strings);
            this.factory_almanac_week.SaveToStringList(strings);
            this.clk_drift.SaveToStringList(strings);
            this.session_number.SaveToStringList(strings);
        }

        /// <summary>
        /// The as cast yields null both for a null argument and for an object of another type, so
        /// both cases return false. An instance of a derived class still passes the cast and is
        /// compared field by field. The children are compared in declaration order with their own
        /// Equals, and the method returns false at the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
        {
            // castedItem is null whenever obj is not this type or a type derived from it.
            tMIVOMEX_MSG_SSB_GNSS_STATE_INFO  castedItem;
            castedItem = obj as tMIVOMEX_MSG_SSB_GNSS_STATE_INFO;
            // This guard also protects the castedItem.mode access below from a null reference.
            if ((object.ReferenceEquals(castedItem, null) == true)) 
            {
                return false;
            }

            // Each check below delegates to the child's Equals, so what counts as equal for one
            // value is decided by that child type.
            if ((this.mode.Equals(castedItem.mode) == false)) 
            {
                return false;
            }

            if ((this.status.Equals(castedItem.status) == false)) 
            {
                return false;
            }

            if ((this.dr_status.Equals(castedItem.dr_status) == false)) 
            {
                return false;
            }

            if ((this.gps_off_time.Equals(castedItem.gps_off_time) == false)) 
            {
                return false;
            }

            if ((this.gps_week.Equals(castedItem.gps_week) == false)) 
            {
                return false;
            }

            if ((this.gps_tow.Equals(castedItem.gps_tow) == false)) 
            {
                return false;
            }

            if ((this.utc_year.Equals(castedItem.utc_year) == false)) 
            {
                return false;
            }

            if ((this.utc_month.Equals(castedItem.utc_month) == false)) 
            {
                return false;
            }

            if ((this.utc_day.Equals(castedItem.utc_day) == false)) 
            {
                return false;
            }

            if ((this.utc_hour.Equals(castedItem.utc_hour) == false)) 
            {
                return false;
            }

            if ((this.utc_min.Equals(castedItem.utc_min) == false)) 
            {
                return false;
            }

            if ((this.utc_sec.Equals(castedItem.utc_sec) == false)) 
            {
                return false;
            }

            if ((this.lat.Equals(castedItem.lat) == false)) 
            {
                return false;
            }

            if ((this.lon.Equals(castedItem.lon) == false)) 
            {
                return false;
            }

            if ((this.alt_ellips.Equals(castedItem.alt_ellips) == false)) 
            {
                return false;
            }

            if ((this.heading.Equals(castedItem.heading) == false)) 
            {
                return false;
            }

            if ((this.valid_ephemeris.Equals(castedItem.valid_ephemeris) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac.Equals(castedItem.collected_almanac) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac_week.Equals(castedItem.collected_almanac_week) == false)) 
            {
                return false;
            }

            if ((this.factory_almanac_week.Equals(castedItem.factory_almanac_week) == false)) 
            {
                return false;
            }

            if ((this.clk_drift.Equals(castedItem.clk_drift) == false)) 
            {
                return false;
            }

            if ((this.session_number.Equals(castedItem.session_number) == false)) 
            {
                return false;
            }

            // Reached only when all 22 children compared equal.
            return true;
        }

        /// <summary>
        /// Builds a fresh list on every call, holding the 22 field objects in declaration order.
        /// Adding or removing entries in the returned list does not change which objects the fields
        /// of this item refer to.
        /// </summary>
        public override System.Collections.Generic.IList<BaseDataItem> GetChildItems()
        {
            System.Collections.Generic.List<BaseDataItem> list;
            list = new System.Collections.Generic.List<BaseDataItem>();
            // The order here matches the order of the native offsets and of the serialization
            // methods, so the position of an entry in the list lines up with its place in the
            // record.
            list.Add(this.mode);
            list.Add(this.status);
            list.Add(this.dr_status);
            list.Add(this.gps_off_time);
            list.Add(this.gps_week);
            list.Add(this.gps_tow);
            list.Add(this.utc_year);
            list.Add(this.utc_month);
            list.Add(this.utc_day);
            list.Add(this.utc_hour);
            list.Add(this.utc_min);
            list.Add(this.utc_sec);
            list.Add(this.lat);
            list.Add(this.lon);
            list.Add(this.alt_ellips);
            list.Add(this.heading);
            list.Add(this.valid_ephemeris);
            list.Add(this.collected_almanac);
            list.Add(this.collected_almanac_week);
            list.Add(this.factory_almanac_week);
            list.Add(this.clk_drift);
            list.Add(this.session_number);
            return list;
        }

        /// <summary>
        /// Reads the children from the same stream one after another in declaration order. The
        /// method uses no offsets and inserts nothing of its own for the native gap bytes, so this
        /// layout follows only the order and the children's own encoding. It returns false at the
        /// first child that fails; earlier children keep their newly read values and later ones are
        /// left unchanged.
        /// </summary>
        public override bool LoadFromBinary(BinaryReaderWriter stream)
        {
            // mode comes first, matching the first write in SaveToBinary.
            if ((this.mode.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.status.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.dr_status.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.gps_off_time.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.gps_week.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.gps_tow.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_year.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_month.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_day.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_hour.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_min.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.utc_sec.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.lat.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.lon.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.alt_ellips.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.heading.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.valid_ephemeris.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.collected_almanac_week.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.factory_almanac_week.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            if ((this.clk_drift.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            // session_number is the final read; true follows only if every child succeeded.
            if ((this.session_number.LoadFromBinary(stream) == false)) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the children to the stream in the same order LoadFromBinary reads them. The
        /// method returns nothing, so any failure surfaces only through the children's own
        /// behaviour.
        /// </summary>
        public override void SaveToBinary(BinaryReaderWriter stream)
        {
            // The sequence below must stay aligned with LoadFromBinary, entry for entry.
            this.mode.SaveToBinary(stream);
            this.status.SaveToBinary(stream);
            this.dr_status.SaveToBinary(stream);
            this.gps_off_time.SaveToBinary(stream);
            this.gps_week.SaveToBinary(stream);
            this.gps_tow.SaveToBinary(stream);
            this.utc_year.SaveToBinary(stream);
            this.utc_month.SaveToBinary(stream);
            this.utc_day.SaveToBinary(stream);
            this.utc_hour.SaveToBinary(stream);
            this.utc_min.SaveToBinary(stream);
            this.utc_sec.SaveToBinary(stream);
            this.lat.SaveToBinary(stream);
            this.lon.SaveToBinary(stream);
            this.alt_ellips.SaveToBinary(stream);
            this.heading.SaveToBinary(stream);
            this.valid_ephemeris.SaveToBinary(stream);
            this.collected_almanac.SaveToBinary(stream);
            this.collected_almanac_week.SaveToBinary(stream);
            this.factory_almanac_week.SaveToBinary(stream);
            this.clk_drift.SaveToBinary(stream);
            this.session_number.SaveToBinary(stream);
        }
        }
}
