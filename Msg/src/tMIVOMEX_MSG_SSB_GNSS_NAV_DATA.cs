/*
 * Holds one multi-constellation navigation solution message as 46 typed field objects and moves it
 * between four forms: a 136-byte native buffer, a flat list of strings, a binary stream, and a
 * list of child items. FromNative and ToNative address each field at a fixed byte offset from the
 * buffer start, skipping bytes wherever a wider field needs an aligned offset. The string and
 * binary paths instead visit the fields one after another and let each field consume or emit its
 * own share. Every method lists the fields in the same order, so adding, removing or moving a
 * field means editing all of them, plus the native offsets and GetNativeSize. The constructor
 * creates every field object, and no method checks a field for null.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Msg
{
  /// <summary>
  /// Each public field is a typed value object labelled by DataItemAttribute; the second attribute
  /// argument is empty except on the five SV list fields, where it names the satellite systems that
  /// list covers.
  /// </summary>
  [DataItemAttribute("Multi-Constellation Navigation Data", "")]
  public class tSIRF_MSG_SSB_GNSS_NAV_DATA : BaseDataItem
  {
    /// <summary>
    /// Four bytes at native offset 0; as the first field, the native methods hand it the buffer
    /// pointer without adding an offset.
    /// </summary>
    [DataItemAttribute("Solution Validity", "")]
    public tMIVOMEX_UINT32 solution_validity;

    [DataItemAttribute("Solution Information", "")]
    public tMIVOMEX_UINT32 solution_info;

    /// <summary>
    /// Two bytes at native offset 8; bytes 10 and 11 belong to no field, so tow starts at 12, a
    /// multiple of four.
    /// </summary>
    [DataItemAttribute("GPS Week", "")]
    public tMIVOMEX_UINT16 gps_week;

    [DataItemAttribute("TOW", "")]
    public tMIVOMEX_UINT32_S tow;

    [DataItemAttribute("TOW Sub Msec", "")]
    public tMIVOMEX_UINT32 tow_sub_ms;

    /// <summary>
    /// Two bytes at offset 20; time_accuracy and time_source follow as single bytes at 22 and 23,
    /// filling the four-byte slot that ends where utc_year begins at 24.
    /// </summary>
    [DataItemAttribute("Time Bias", "")]
    public tMIVOMEX_INT16 time_bias;

    [DataItemAttribute("Time Accuracy", "")]
    public tMIVOMEX_UINT8 time_accuracy;

    [DataItemAttribute("Time Source", "")]
    public tMIVOMEX_UINT8 time_source;

    /// <summary>
    /// The UTC block runs from 24 to 33: year at 24 and seconds at 30 take two bytes each, while
    /// month, day, hour, minute, offset and datum take one byte each.
    /// </summary>
    [DataItemAttribute("UTC Year", "")]
    public tMIVOMEX_UINT16 utc_year;

    [DataItemAttribute("UTC Month", "")]
    public tMIVOMEX_UINT8 utc_month;

    [DataItemAttribute("UTC Day", "")]
    public tMIVOMEX_UINT8 utc_day;

    [DataItemAttribute("UTC Hour", "")]
    public tMIVOMEX_UINT8 utc_hour;

    [DataItemAttribute("UTC Minute", "")]
    public tMIVOMEX_UINT8 utc_min;

    [DataItemAttribute("UTC Second", "")]
    public tMIVOMEX_UINT16_S utc_sec;

    [DataItemAttribute("UTC Offset", "")]
    public tMIVOMEX_UINT8 utc_offset;

    /// <summary>
    /// Single byte at offset 33; offsets 34 to 39 belong to no field, so clk_bias lands on 40.
    /// </summary>
    [DataItemAttribute("Map Datum ", "")]
    public tMIVOMEX_UINT8 datum;

    /// <summary>
    /// The only eight-byte, double-typed field; its offset 40 is a multiple of eight, and the total
    /// native size of 136 is the 132 bytes ending at additional_info rounded up to the next
    /// multiple of eight.
    /// </summary>
    [DataItemAttribute("Clock Bias", "")]
    public tMIVOMEX_DOUBLE_S clk_bias;

    [DataItemAttribute("Clock Bias Error", "")]
    public tMIVOMEX_UINT32_S clk_bias_error;

    [DataItemAttribute("Clock Drift", "")]
    public tMIVOMEX_INT32_S clk_offset;

    [DataItemAttribute("Clock Drift Error", "")]
    public tMIVOMEX_UINT32_S clk_offset_error;

    /// <summary>
    /// lat and lon are signed four-byte values at offsets 60 and 64, and the only fields built with
    /// 10000000.0.
    /// </summary>
    [DataItemAttribute("Latitude", "")]
    public tMIVOMEX_INT32_S lat;

    [DataItemAttribute("Longitude", "")]
    public tMIVOMEX_INT32_S lon;

    [DataItemAttribute("Altitude from Ellipsoid", "")]
    public tMIVOMEX_INT32_S alt_ellips;

    [DataItemAttribute("Altitude from Mean Sea Level", "")]
    public tMIVOMEX_INT32_S alt_msl;

    /// <summary>
    /// Plain two-byte unsigned field at offset 76 with no constructor argument, unlike cog,
    /// climb_rate and heading_rate at 78, 80 and 82, which are _S types built with 100.0.
    /// </summary>
    [DataItemAttribute("Speed Over Ground (SOG)", "")]
    public tMIVOMEX_UINT16 sog;

    [DataItemAttribute("Course Over Ground (COG True)", "")]
    public tMIVOMEX_UINT16_S cog;

    [DataItemAttribute("Climb Rate", "")]
    public tMIVOMEX_INT16_S climb_rate;

    [DataItemAttribute("Heading Rate", "")]
    public tMIVOMEX_INT16_S heading_rate;

    /// <summary>
    /// Four bytes at offset 84; heading_error and distance_travel_error follow as two-byte values
    /// at 88 and 90.
    /// </summary>
    [DataItemAttribute("Distance", "")]
    public tMIVOMEX_UINT32 distance_travel;

    [DataItemAttribute("Heading Error", "")]
    public tMIVOMEX_UINT16_S heading_error;

    [DataItemAttribute("Distance error", "")]
    public tMIVOMEX_UINT16 distance_travel_error;

    /// <summary>
    /// ehpe and evpe are four bytes each at 92 and 96; ehve takes two bytes at 100.
    /// </summary>
    [DataItemAttribute("Estimated Horizontal Position Error(EHPE)", "")]
    public tMIVOMEX_UINT32_S ehpe;

    [DataItemAttribute("Estimated Vertical Position Error(EVPE)", "")]
    public tMIVOMEX_UINT32_S evpe;

    [DataItemAttribute("Estimated Horizontal Velocity Error(EHVE)", "")]
    public tMIVOMEX_UINT16_S ehve;

    /// <summary>
    /// The five DOP fields are single bytes at offsets 102 to 106, each built with 5.0;
    /// num_svs_in_sol at 107 completes the slot so sv_list_1 starts on a four-byte boundary at 108.
    /// </summary>
    [DataItemAttribute("GDOP", "")]
    public tMIVOMEX_UINT8_S gdop;

    [DataItemAttribute("PDOP", "")]
    public tMIVOMEX_UINT8_S pdop;

    [DataItemAttribute("HDOP", "")]
    public tMIVOMEX_UINT8_S hdop;

    [DataItemAttribute("VDOP", "")]
    public tMIVOMEX_UINT8_S vdop;

    [DataItemAttribute("TDOP", "")]
    public tMIVOMEX_UINT8_S tdop;

    [DataItemAttribute("SV Count (number of SVs used in solution)", "")]
    public tMIVOMEX_UINT8 num_svs_in_sol;

    /// <summary>
    /// The five SV lists are four-byte values at 108, 112, 116, 120 and 124; this class keeps each
    /// as one 32-bit word and never splits it into bits.
    /// </summary>
    [DataItemAttribute("SV List 1", "GPS")]
    public tMIVOMEX_UINT32 sv_list_1;

    [DataItemAttribute("SV List 2", "SBAS")]
    public tMIVOMEX_UINT32 sv_list_2;

    [DataItemAttribute("SV List 3", "Glonass")]
    public tMIVOMEX_UINT32 sv_list_3;

    [DataItemAttribute("SV List 4", "QZSS and BDS GEO.")]
    public tMIVOMEX_UINT32 sv_list_4;

    [DataItemAttribute("SV List 5", "BDS MEO/IGSO. Bits 0 - 4 correspond to BDS IGSO PRN 155 - 159")]
    public tMIVOMEX_UINT32 sv_list_5;

    /// <summary>
    /// Last field, bytes 128 to 131; bytes 132 to 135 of the 136-byte native size belong to no
    /// field.
    /// </summary>
    [DataItemAttribute("Additional Info", "")]
    public tMIVOMEX_UINT32 additional_info;

    /// <summary>
    /// Gives every field its own new object, so no field starts null; every other method
    /// dereferences the fields without checking. Only the _S types receive a constructor argument:
    /// 1000.0 for tow and utc_sec, 10000000.0 for lat and lon, 5.0 for the five DOP fields, and
    /// 100.0 for every other _S field.
    /// </summary>
    public tSIRF_MSG_SSB_GNSS_NAV_DATA()
    {
      solution_validity = new tMIVOMEX_UINT32();
      solution_info = new tMIVOMEX_UINT32();
      gps_week = new tMIVOMEX_UINT16();
      tow = new tMIVOMEX_UINT32_S(1000.000000);
      tow_sub_ms = new tMIVOMEX_UINT32();
      time_bias = new tMIVOMEX_INT16();
      time_accuracy = new tMIVOMEX_UINT8();
      time_source = new tMIVOMEX_UINT8();
      utc_year = new tMIVOMEX_UINT16();
      utc_month = new tMIVOMEX_UINT8();
      utc_day = new tMIVOMEX_UINT8();
      utc_hour = new tMIVOMEX_UINT8();
      utc_min = new tMIVOMEX_UINT8();
      utc_sec = new tMIVOMEX_UINT16_S(1000.000000);
      utc_offset = new tMIVOMEX_UINT8();
      datum = new tMIVOMEX_UINT8();
      clk_bias = new tMIVOMEX_DOUBLE_S(100.000000);
      clk_bias_error = new tMIVOMEX_UINT32_S(100.000000);
      clk_offset = new tMIVOMEX_INT32_S(100.000000);
      clk_offset_error = new tMIVOMEX_UINT32_S(100.000000);
      lat = new tMIVOMEX_INT32_S(10000000.0);
      lon = new tMIVOMEX_INT32_S(10000000.0);
      alt_ellips = new tMIVOMEX_INT32_S(100.000000);
      alt_msl = new tMIVOMEX_INT32_S(100.000000);
      sog = new tMIVOMEX_UINT16();
      cog = new tMIVOMEX_UINT16_S(100.000000);
      climb_rate = new tMIVOMEX_INT16_S(100.000000);
      heading_rate = new tMIVOMEX_INT16_S(100.000000);
      distance_travel = new tMIVOMEX_UINT32();
      heading_error = new tMIVOMEX_UINT16_S(100.000000);
      distance_travel_error = new tMIVOMEX_UINT16();
      ehpe = new tMIVOMEX_UINT32_S(100.000000);
      evpe = new tMIVOMEX_UINT32_S(100.000000);
      ehve = new tMIVOMEX_UINT16_S(100.000000);
      gdop = new tMIVOMEX_UINT8_S(5.000000);
      pdop = new tMIVOMEX_UINT8_S(5.000000);
      hdop = new tMIVOMEX_UINT8_S(5.000000);
      vdop = new tMIVOMEX_UINT8_S(5.000000);
      tdop = new tMIVOMEX_UINT8_S(5.000000);
      num_svs_in_sol = new tMIVOMEX_UINT8();
      sv_list_1 = new tMIVOMEX_UINT32();
      sv_list_2 = new tMIVOMEX_UINT32();
      sv_list_3 = new tMIVOMEX_UINT32();
      sv_list_4 = new tMIVOMEX_UINT32();
      sv_list_5 = new tMIVOMEX_UINT32();
      additional_info = new tMIVOMEX_UINT32();
    }
    /// <summary>
    /// Reads each field from native plus a fixed offset. A fresh pointer is built from the buffer
    /// start for every field rather than advancing one, so the order of these calls has no effect
    /// on which bytes a field reads. fullNativeSize is passed unchanged to every field; the highest
    /// offset used is 128, so the buffer must hold at least 132 bytes, and GetNativeSize reports
    /// 136.
    /// </summary>
    public unsafe override void FromNative(IntPtr native, int fullNativeSize)
    {

            // Offset 0 needs no arithmetic, so the pointer is rebuilt from native as is, without
            // the byte cast the other fields use.
            IntPtr solution_validity_ptr = new IntPtr(native.ToPointer());

            solution_validity.FromNative(solution_validity_ptr, fullNativeSize);

            IntPtr solution_info_ptr = new IntPtr((byte*)native.ToPointer() + 4);

            solution_info.FromNative(solution_info_ptr, fullNativeSize);

            IntPtr gps_week_ptr = new IntPtr((byte*)native.ToPointer() + 8);

            gps_week.FromNative(gps_week_ptr, fullNativeSize);

            // tow is read from 12, not 10: gps_week ends at 10, and bytes 10 and 11 are skipped.
            IntPtr tow_ptr = new IntPtr((byte*)native.ToPointer() + 12);

            tow.FromNative(tow_ptr, fullNativeSize);

            IntPtr tow_sub_ms_ptr = new IntPtr((byte*)native.ToPointer() + 16);

            tow_sub_ms.FromNative(tow_sub_ms_ptr, fullNativeSize);

            IntPtr time_bias_ptr = new IntPtr((byte*)native.ToPointer() + 20);

            time_bias.FromNative(time_bias_ptr, fullNativeSize);

            // time_accuracy and time_source are one byte each at 22 and 23, between the two-byte
            // time_bias and utc_year.
            IntPtr time_accuracy_ptr = new IntPtr((byte*)native.ToPointer() + 22);

            time_accuracy.FromNative(time_accuracy_ptr, fullNativeSize);

            IntPtr time_source_ptr = new IntPtr((byte*)native.ToPointer() + 23);

            time_source.FromNative(time_source_ptr, fullNativeSize);

            IntPtr utc_year_ptr = new IntPtr((byte*)native.ToPointer() + 24);

            utc_year.FromNative(utc_year_ptr, fullNativeSize);

            IntPtr utc_month_ptr = new IntPtr((byte*)native.ToPointer() + 26);

            utc_month.FromNative(utc_month_ptr, fullNativeSize);

            IntPtr utc_day_ptr = new IntPtr((byte*)native.ToPointer() + 27);

            utc_day.FromNative(utc_day_ptr, fullNativeSize);

            IntPtr utc_hour_ptr = new IntPtr((byte*)native.ToPointer() + 28);

            utc_hour.FromNative(utc_hour_ptr, fullNativeSize);

            IntPtr utc_min_ptr = new IntPtr((byte*)native.ToPointer() + 29);

            utc_min.FromNative(utc_min_ptr, fullNativeSize);

            // utc_sec is two bytes at 30 and 31, so utc_offset and datum follow as single bytes at
            // 32 and 33.
            IntPtr utc_sec_ptr = new IntPtr((byte*)native.ToPointer() + 30);

            utc_sec.FromNative(utc_sec_ptr, fullNativeSize);

            IntPtr utc_offset_ptr = new IntPtr((byte*)native.ToPointer() + 32);

            utc_offset.FromNative(utc_offset_ptr, fullNativeSize);

            IntPtr datum_ptr = new IntPtr((byte*)native.ToPointer() + 33);

            datum.FromNative(datum_ptr, fullNativeSize);

            // Jumps from datum at 33 to 40, skipping bytes 34 to 39, so the eight-byte clk_bias is
            // read from an offset divisible by eight.
            IntPtr clk_bias_ptr = new IntPtr((byte*)native.ToPointer() + 40);

            clk_bias.FromNative(clk_bias_ptr, fullNativeSize);

            // From here the offsets step by four, through the clock error and drift fields and the
            // position fields, up to alt_msl at 72.
            IntPtr clk_bias_error_ptr = new IntPtr((byte*)native.ToPointer() + 48);

            clk_bias_error.FromNative(clk_bias_error_ptr, fullNativeSize);

            IntPtr clk_offset_ptr = new IntPtr((byte*)native.ToPointer() + 52);

            clk_offset.FromNative(clk_offset_ptr, fullNativeSize);

            IntPtr clk_offset_error_ptr = new IntPtr((byte*)native.ToPointer() + 56);

            clk_offset_error.FromNative(clk_offset_error_ptr, fullNativeSize);

            IntPtr lat_ptr = new IntPtr((byte*)native.ToPointer() + 60);

            lat.FromNative(lat_ptr, fullNativeSize);

            IntPtr lon_ptr = new IntPtr((byte*)native.ToPointer() + 64);

            lon.FromNative(lon_ptr, fullNativeSize);

            IntPtr alt_ellips_ptr = new IntPtr((byte*)native.ToPointer() + 68);

            alt_ellips.FromNative(alt_ellips_ptr, fullNativeSize);

            IntPtr alt_msl_ptr = new IntPtr((byte*)native.ToPointer() + 72);

            alt_msl.FromNative(alt_msl_ptr, fullNativeSize);

            // A run of two-byte fields: sog, cog, climb_rate and heading_rate at 76, 78, 80 and
            // 82.
            IntPtr sog_ptr = new IntPtr((byte*)native.ToPointer() + 76);

            sog.FromNative(sog_ptr, fullNativeSize);

            IntPtr cog_ptr = new IntPtr((byte*)native.ToPointer() + 78);

            cog.FromNative(cog_ptr, fullNativeSize);

            IntPtr climb_rate_ptr = new IntPtr((byte*)native.ToPointer() + 80);

            climb_rate.FromNative(climb_rate_ptr, fullNativeSize);

            IntPtr heading_rate_ptr = new IntPtr((byte*)native.ToPointer() + 82);

            heading_rate.FromNative(heading_rate_ptr, fullNativeSize);

            // distance_travel takes four bytes from 84, so heading_error starts at 88 and
            // distance_travel_error at 90.
            IntPtr distance_travel_ptr = new IntPtr((byte*)native.ToPointer() + 84);

            distance_travel.FromNative(distance_travel_ptr, fullNativeSize);

            IntPtr heading_error_ptr = new IntPtr((byte*)native.ToPointer() + 88);

            heading_error.FromNative(heading_error_ptr, fullNativeSize);

            IntPtr distance_travel_error_ptr = new IntPtr((byte*)native.ToPointer() + 90);

            distance_travel_error.FromNative(distance_travel_error_ptr, fullNativeSize);

            IntPtr ehpe_ptr = new IntPtr((byte*)native.ToPointer() + 92);

            ehpe.FromNative(ehpe_ptr, fullNativeSize);

            IntPtr evpe_ptr = new IntPtr((byte*)native.ToPointer() + 96);

            evpe.FromNative(evpe_ptr, fullNativeSize);

            IntPtr ehve_ptr = new IntPtr((byte*)native.ToPointer() + 100);

            ehve.FromNative(ehve_ptr, fullNativeSize);

            // Single-byte fields from 102 to 107: the five DOP values, then num_svs_in_sol.
            IntPtr gdop_ptr = new IntPtr((byte*)native.ToPointer() + 102);

            gdop.FromNative(gdop_ptr, fullNativeSize);

            IntPtr pdop_ptr = new IntPtr((byte*)native.ToPointer() + 103);

            pdop.FromNative(pdop_ptr, fullNativeSize);

            IntPtr hdop_ptr = new IntPtr((byte*)native.ToPointer() + 104);

            hdop.FromNative(hdop_ptr, fullNativeSize);

            IntPtr vdop_ptr = new IntPtr((byte*)native.ToPointer() + 105);

            vdop.FromNative(vdop_ptr, fullNativeSize);

            IntPtr tdop_ptr = new IntPtr((byte*)native.ToPointer() + 106);

            tdop.FromNative(tdop_ptr, fullNativeSize);

            IntPtr num_svs_in_sol_ptr = new IntPtr((byte*)native.ToPointer() + 107);

            num_svs_in_sol.FromNative(num_svs_in_sol_ptr, fullNativeSize);

            // Back to four-byte steps: the five SV lists occupy 108 to 127.
            IntPtr sv_list_1_ptr = new IntPtr((byte*)native.ToPointer() + 108);

            sv_list_1.FromNative(sv_list_1_ptr, fullNativeSize);

            IntPtr sv_list_2_ptr = new IntPtr((byte*)native.ToPointer() + 112);

            sv_list_2.FromNative(sv_list_2_ptr, fullNativeSize);

            IntPtr sv_list_3_ptr = new IntPtr((byte*)native.ToPointer() + 116);

            sv_list_3.FromNative(sv_list_3_ptr, fullNativeSize);

            IntPtr sv_list_4_ptr = new IntPtr((byte*)native.ToPointer() + 120);

            sv_list_4.FromNative(sv_list_4_ptr, fullNativeSize);

            IntPtr sv_list_5_ptr = new IntPtr((byte*)native.ToPointer() + 124);

            sv_list_5.FromNative(sv_list_5_ptr, fullNativeSize);

            // Last read; it ends at byte 132, four bytes short of GetNativeSize.
            IntPtr additional_info_ptr = new IntPtr((byte*)native.ToPointer() + 128);

            additional_info.FromNative(additional_info_ptr, fullNativeSize);
    }
    /// <summary>
    /// Mirror of FromNative: writes each field at the same offset it is read from, so the two
    /// offset tables must change together. It takes no size argument, and no field is handed a
    /// pointer into bytes 10 to 11, 34 to 39 or 132 to 135.
    /// </summary>
    public unsafe override void ToNative(IntPtr native)
    {

            // As in FromNative, offset 0 is the buffer start itself.
            IntPtr solution_validity_ptr = new IntPtr(native.ToPointer());

            solution_validity.ToNative(solution_validity_ptr);

            IntPtr solution_info_ptr = new IntPtr((byte*)native.ToPointer() + 4);

            solution_info.ToNative(solution_info_ptr);

            IntPtr gps_week_ptr = new IntPtr((byte*)native.ToPointer() + 8);

            gps_week.ToNative(gps_week_ptr);

            // Same skip of bytes 10 and 11 as when reading, so tow is written at 12.
            IntPtr tow_ptr = new IntPtr((byte*)native.ToPointer() + 12);

            tow.ToNative(tow_ptr);

            IntPtr tow_sub_ms_ptr = new IntPtr((byte*)native.ToPointer() + 16);

            tow_sub_ms.ToNative(tow_sub_ms_ptr);

            IntPtr time_bias_ptr = new IntPtr((byte*)native.ToPointer() + 20);

            time_bias.ToNative(time_bias_ptr);

            IntPtr time_accuracy_ptr = new IntPtr((byte*)native.ToPointer() + 22);

            time_accuracy.ToNative(time_accuracy_ptr);

            IntPtr time_source_ptr = new IntPtr((byte*)native.ToPointer() + 23);

            time_source.ToNative(time_source_ptr);

            IntPtr utc_year_ptr = new IntPtr((byte*)native.ToPointer() + 24);

            utc_year.ToNative(utc_year_ptr);

            IntPtr utc_month_ptr = new IntPtr((byte*)native.ToPointer() + 26);

            utc_month.ToNative(utc_month_ptr);

            IntPtr utc_day_ptr = new IntPtr((byte*)native.ToPointer() + 27);

            utc_day.ToNative(utc_day_ptr);

            IntPtr utc_hour_ptr = new IntPtr((byte*)native.ToPointer() + 28);

            utc_hour.ToNative(utc_hour_ptr);

            IntPtr utc_min_ptr = new IntPtr((byte*)native.ToPointer() + 29);

            utc_min.ToNative(utc_min_ptr);

            IntPtr utc_sec_ptr = new IntPtr((byte*)native.ToPointer() + 30);

            utc_sec.ToNative(utc_sec_ptr);

            IntPtr utc_offset_ptr = new IntPtr((byte*)native.ToPointer() + 32);

            utc_offset.ToNative(utc_offset_ptr);

            IntPtr datum_ptr = new IntPtr((byte*)native.ToPointer() + 33);

            datum.ToNative(datum_ptr);

            // Same jump from 33 to 40 as in FromNative; a field inserted anywhere before clk_bias
            // would shift every later offset in both methods.
            IntPtr clk_bias_ptr = new IntPtr((byte*)native.ToPointer() + 40);

            clk_bias.ToNative(clk_bias_ptr);

            IntPtr clk_bias_error_ptr = new IntPtr((byte*)native.ToPointer() + 48);

            clk_bias_error.ToNative(clk_bias_error_ptr);

            IntPtr clk_offset_ptr = new IntPtr((byte*)native.ToPointer() + 52);

            clk_offset.ToNative(clk_offset_ptr);

            IntPtr clk_offset_error_ptr = new IntPtr((byte*)native.ToPointer() + 56);

            clk_offset_error.ToNative(clk_offset_error_ptr);

            IntPtr lat_ptr = new IntPtr((byte*)native.ToPointer() + 60);

            lat.ToNative(lat_ptr);

            IntPtr lon_ptr = new IntPtr((byte*)native.ToPointer() + 64);

            lon.ToNative(lon_ptr);

            IntPtr alt_ellips_ptr = new IntPtr((byte*)native.ToPointer() + 68);

            alt_ellips.ToNative(alt_ellips_ptr);

            IntPtr alt_msl_ptr = new IntPtr((byte*)native.ToPointer() + 72);

            alt_msl.ToNative(alt_msl_ptr);

            IntPtr sog_ptr = new IntPtr((byte*)native.ToPointer() + 76);

            sog.ToNative(sog_ptr);

            IntPtr cog_ptr = new IntPtr((byte*)native.ToPointer() + 78);

            cog.ToNative(cog_ptr);

            IntPtr climb_rate_ptr = new IntPtr((byte*)native.ToPointer() + 80);

            climb_rate.ToNative(climb_rate_ptr);

            IntPtr heading_rate_ptr = new IntPtr((byte*)native.ToPointer() + 82);

            heading_rate.ToNative(heading_rate_ptr);

            IntPtr distance_travel_ptr = new IntPtr((byte*)native.ToPointer() + 84);

            distance_travel.ToNative(distance_travel_ptr);

            IntPtr heading_error_ptr = new IntPtr((byte*)native.ToPointer() + 88);

            heading_error.ToNative(heading_error_ptr);

            IntPtr distance_travel_error_ptr = new IntPtr((byte*)native.ToPointer() + 90);

            distance_travel_error.ToNative(distance_travel_error_ptr);

            IntPtr ehpe_ptr = new IntPtr((byte*)native.ToPointer() + 92);

            ehpe.ToNative(ehpe_ptr);

            IntPtr evpe_ptr = new IntPtr((byte*)native.ToPointer() + 96);

            evpe.ToNative(evpe_ptr);

            IntPtr ehve_ptr = new IntPtr((byte*)native.ToPointer() + 100);

            ehve.ToNative(ehve_ptr);

            // The DOP bytes are written in the order gdop, pdop, hdop, vdop, tdop, matching their
            // offsets 102 to 106.
            IntPtr gdop_ptr = new IntPtr((byte*)native.ToPointer() + 102);

            gdop.ToNative(gdop_ptr);

            IntPtr pdop_ptr = new IntPtr((byte*)native.ToPointer() + 103);

            pdop.ToNative(pdop_ptr);

            IntPtr hdop_ptr = new IntPtr((byte*)native.ToPointer() + 104);

            hdop.ToNative(hdop_ptr);

            IntPtr vdop_ptr = new IntPtr((byte*)native.ToPointer() + 105);

            vdop.ToNative(vdop_ptr);

            IntPtr tdop_ptr = new IntPtr((byte*)native.ToPointer() + 106);

            tdop.ToNative(tdop_ptr);

            IntPtr num_svs_in_sol_ptr = new IntPtr((byte*)native.ToPointer() + 107);

            num_svs_in_sol.ToNative(num_svs_in_sol_ptr);

            IntPtr sv_list_1_ptr = new IntPtr((byte*)native.ToPointer() + 108);

            sv_list_1.ToNative(sv_list_1_ptr);

            IntPtr sv_list_2_ptr = new IntPtr((byte*)native.ToPointer() + 112);

            sv_list_2.ToNative(sv_list_2_ptr);

            IntPtr sv_list_3_ptr = new IntPtr((byte*)native.ToPointer() + 116);

            sv_list_3.ToNative(sv_list_3_ptr);

            IntPtr sv_list_4_ptr = new IntPtr((byte*)native.ToPointer() + 120);

            sv_list_4.ToNative(sv_list_4_ptr);

            IntPtr sv_list_5_ptr = new IntPtr((byte*)native.ToPointer() + 124);

            sv_list_5.ToNative(sv_list_5_ptr);

            // Last write, at 128; a buffer of GetNativeSize bytes leaves the final four bytes
            // untouched by any field call.
            IntPtr additional_info_ptr = new IntPtr((byte*)native.ToPointer() + 128);

            additional_info.ToNative(additional_info_ptr);
    }
    /// <summary>
    /// Fixed at 136 rather than computed from the fields: the last field ends at byte 132, and 132
    /// rounded up to a multiple of eight, the width of clk_bias, gives 136. A field added to the
    /// class needs this value recalculated by hand.
    /// </summary>
    public override int GetNativeSize()
    {
      return 136;
    }
    /// <summary>
    /// Passes the same index pointer to every field in declaration order, so which strings a field
    /// reads depends on how far the fields before it moved the index. Stops at the first field that
    /// returns false and returns false itself; fields before that one keep their newly loaded
    /// values and fields after it are not called. The field order matches SaveToStringList.
    /// </summary>
    public unsafe override bool LoadFromStringList(IList<String> strings, int* index)
    {
      if (!solution_validity.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!solution_info.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!gps_week.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!tow.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!tow_sub_ms.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!time_bias.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!time_accuracy.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!time_source.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_year.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_month.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_day.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_hour.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_min.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_sec.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!utc_offset.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!datum.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!clk_bias.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!clk_bias_error.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!clk_offset.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!clk_offset_error.LoadFromStringList(strings, index))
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
      if (!alt_ellips.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!alt_msl.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sog.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!cog.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!climb_rate.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!heading_rate.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!distance_travel.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!heading_error.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!distance_travel_error.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!ehpe.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!evpe.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!ehve.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!gdop.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!pdop.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!hdop.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!vdop.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!tdop.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!num_svs_in_sol.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sv_list_1.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sv_list_2.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sv_list_3.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sv_list_4.LoadFromStringList(strings, index))
      {
        return false;
      }
      if (!sv_list_5.LoadFromStringList(strings, index))
      {
        return false;
      }
      // The last field's result is returned directly, so true means all 46 fields reported
      // success.
      return additional_info.LoadFromStringList(strings, index);
    }
    /// <summary>
    /// Adds nothing itself: each field writes its own strings into the caller's list in declaration
    /// order, with no separator or count between fields. The list is not cleared first, so earlier
    /// entries stay in front.
    /// </summary>
    public override void SaveToStringList(IList<String> strings)
    {
      // Same sequence as LoadFromStringList; moving a line here without moving its counterpart
      // there shifts which strings every later field reads back.
      solution_validity.SaveToStringList(strings);
      solution_info.SaveToStringList(strings);
      gps_week.SaveToStringList(strings);
      tow.SaveToStringList(strings);
      tow_sub_ms.SaveToStringList(strings);
      time_bias.SaveToStringList(strings);
      time_accuracy.SaveToStringList(strings);
      time_source.SaveToStringList(strings);
      utc_year.SaveToStringList(strings);
      utc_month.SaveToStringList(strings);
      utc_day.SaveToStringList(strings);
      utc_hour.SaveToStringList(strings);
      utc_min.SaveToStringList(strings);
      utc_sec.SaveToStringList(strings);
      utc_offset.SaveToStringList(strings);
      datum.SaveToStringList(strings);
      clk_bias.SaveToStringList(strings);
      clk_bias_error.SaveToStringList(strings);
      clk_offset.SaveToStringList(strings);
      clk_offset_error.SaveToStringList(strings);
      lat.SaveToStringList(strings);
      lon.SaveToStringList(strings);
      alt_ellips.SaveToStringList(strings);
      alt_msl.SaveToStringList(strings);
      sog.SaveToStringList(strings);
      cog.SaveToStringList(strings);
      climb_rate.SaveToStringList(strings);
      heading_rate.SaveToStringList(strings);
      distance_travel.SaveToStringList(strings);
      heading_error.SaveToStringList(strings);
      distance_travel_error.SaveToStringList(strings);
      ehpe.SaveToStringList(strings);
      evpe.SaveToStringList(strings);
      ehve.SaveToStringList(strings);
      gdop.SaveToStringList(strings);
      pdop.SaveToStringList(strings);
      hdop.SaveToStringList(strings);
      vdop.SaveToStringList(strings);
      tdop.SaveToStringList(strings);
      num_svs_in_sol.SaveToStringList(strings);
      sv_list_1.SaveToStringList(strings);
      sv_list_2.SaveToStringList(strings);
      sv_list_3.SaveToStringList(strings);
      sv_list_4.SaveToStringList(strings);
      sv_list_5.SaveToStringList(strings);
      additional_info.SaveToStringList(strings);
    }
    /// <summary>
    /// Casts obj with as to tMIVOMEX_MSG_SSB_GNSS_NAV_DATA, so a null obj or one the cast does not
    /// accept returns false. Otherwise it compares the fields pairwise with each field's own
    /// Equals, in declaration order, and returns false at the first difference.
    /// </summary>
    public unsafe override bool Equals(Object obj)
    {
      tMIVOMEX_MSG_SSB_GNSS_NAV_DATA other = obj as tMIVOMEX_MSG_SSB_GNSS_NAV_DATA;
      // The cast to object forces a reference comparison, so any == operator defined on the target
      // type plays no part in this null check.
      if (((object)other == null))
      {
        return false;
      }

      if (!this.solution_validity.Equals(other.solution_validity))
      {
        return false;
      }

      if (!this.solution_info.Equals(other.solution_info))
      {
        return false;
      }

      if (!this.gps_week.Equals(other.gps_week))
      {
        return false;
      }

      if (!this.tow.Equals(other.tow))
      {
        return false;
      }

      if (!this.tow_sub_ms.Equals(other.tow_sub_ms))
      {
        return false;
      }

      if (!this.time_bias.Equals(other.time_bias))
      {
        return false;
      }

      if (!this.time_accuracy.Equals(other.time_accuracy))
      {
        return false;
      }

      if (!this.time_source.Equals(other.time_source))
      {
        return false;
      }

      if (!this.utc_year.Equals(other.utc_year))
      {
        return false;
      }

      if (!this.utc_month.Equals(other.utc_month))
      {
        return false;
      }

      if (!this.utc_day.Equals(other.utc_day))
      {
        return false;
      }

      if (!this.utc_hour.Equals(other.utc_hour))
      {
        return false;
      }

      if (!this.utc_min.Equals(other.utc_min))
      {
        return false;
      }

      if (!this.utc_sec.Equals(other.utc_sec))
      {
        return false;
      }

      if (!this.utc_offset.Equals(other.utc_offset))
      {
        return false;
      }

      if (!this.datum.Equals(other.datum))
      {
        return false;
      }

      // clk_bias is the double-typed field; whether equal doubles must match exactly is decided by
      // its own Equals.
      if (!this.clk_bias.Equals(other.clk_bias))
      {
        return false;
      }

      if (!this.clk_bias_error.Equals(other.clk_bias_error))
      {
        return false;
      }

      if (!this.clk_offset.Equals(other.clk_offset))
      {
        return false;
      }

      if (!this.clk_offset_error.Equals(other.clk_offset_error))
      {
        return false;
      }

      if (!this.lat.Equals(other.lat))
      {
        return false;
      }

      if (!this.lon.Equals(other.lon))
      {
        return false;
      }

      if (!this.alt_ellips.Equals(other.alt_ellips))
      {
        return false;
      }

      if (!this.alt_msl.Equals(other.alt_msl))
      {
        return false;
      }

      if (!this.sog.Equals(other.sog))
      {
        return false;
      }

      if (!this.cog.Equals(other.cog))
      {
        return false;
      }

      if (!this.climb_rate.Equals(other.climb_rate))
      {
        return false;
      }

      if (!this.heading_rate.Equals(other.heading_rate))
      {
        return false;
      }

      if (!this.distance_travel.Equals(other.distance_travel))
      {
        return false;
      }

      if (!this.heading_error.Equals(other.heading_error))
      {
        return false;
      }

      if (!this.distance_travel_error.Equals(other.distance_travel_error))
      {
        return false;
      }

      if (!this.ehpe.Equals(other.ehpe))
      {
        return false;
      }

      if (!this.evpe.Equals(other.evpe))
      {
        return false;
      }

      if (!this.ehve.Equals(other.ehve))
      {
        return false;
      }

      if (!this.gdop.Equals(other.gdop))
      {
        return false;
      }

      if (!this.pdop.Equals(other.pdop))
      {
        return false;
      }

      if (!this.hdop.Equals(other.hdop))
      {
        return false;
      }

      if (!this.vdop.Equals(other.vdop))
      {
        return false;
      }

      if (!this.tdop.Equals(other.tdop))
      {
        return false;
      }

      if (!this.num_svs_in_sol.Equals(other.num_svs_in_sol))
      {
        return false;
      }

      if (!this.sv_list_1.Equals(other.sv_list_1))
      {
        return false;
      }

      if (!this.sv_list_2.Equals(other.sv_list_2))
      {
        return false;
      }

      if (!this.sv_list_3.Equals(other.sv_list_3))
      {
        return false;
      }

      if (!this.sv_list_4.Equals(other.sv_list_4))
      {
        return false;
      }

      if (!this.sv_list_5.Equals(other.sv_list_5))
      {
        return false;
      }
      // Reached only when all 45 earlier fields match, so this last comparison decides the result.
      return this.additional_info.Equals(other.additional_info);
    }
    /// <summary>
    /// Builds a new list on each call holding the 46 field objects in declaration order. The class
    /// keeps no reference to the list, so adding or removing entries in it does not change which
    /// fields the message has.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> list = new List<BaseDataItem>();
      // The order runs from solution_validity, at native offset 0, to additional_info at 128, the
      // same order as the serialization methods.
      list.Add(solution_validity);
      list.Add(solution_info);
      list.Add(gps_week);
      list.Add(tow);
      list.Add(tow_sub_ms);
      list.Add(time_bias);
      list.Add(time_accuracy);
      list.Add(time_source);
      list.Add(utc_year);
      list.Add(utc_month);
      list.Add(utc_day);
      list.Add(utc_hour);
      list.Add(utc_min);
      list.Add(utc_sec);
      list.Add(utc_offset);
      list.Add(datum);
      list.Add(clk_bias);
      list.Add(clk_bias_error);
      list.Add(clk_offset);
      list.Add(clk_offset_error);
      list.Add(lat);
      list.Add(lon);
      list.Add(alt_ellips);
      list.Add(alt_msl);
      list.Add(sog);
      list.Add(cog);
      list.Add(climb_rate);
      list.Add(heading_rate);
      list.Add(distance_travel);
      list.Add(heading_error);
      list.Add(distance_travel_error);
      list.Add(ehpe);
      list.Add(evpe);
      list.Add(ehve);
      list.Add(gdop);
      list.Add(pdop);
      list.Add(hdop);
      list.Add(vdop);
      list.Add(tdop);
      list.Add(num_svs_in_sol);
      list.Add(sv_list_1);
      list.Add(sv_list_2);
      list.Add(sv_list_3);
      list.Add(sv_list_4);
      list.Add(sv_list_5);
      list.Add(additional_info);
      return list;
    }
    /// <summary>
    /// Reads fields from stream one after another in the same order SaveToBinary writes them. The
    /// native offsets and skipped bytes play no part here; each field reads its own bytes from the
    /// stream position the previous field left. Returns false at the first field that fails,
    /// leaving earlier fields loaded and later ones not called.
    /// </summary>
    public unsafe override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!solution_validity.LoadFromBinary(stream))
      {
        return false;
      }
      if (!solution_info.LoadFromBinary(stream))
      {
        return false;
      }
      if (!gps_week.LoadFromBinary(stream))
      {
        return false;
      }
      if (!tow.LoadFromBinary(stream))
      {
        return false;
      }
      if (!tow_sub_ms.LoadFromBinary(stream))
      {
        return false;
      }
      if (!time_bias.LoadFromBinary(stream))
      {
        return false;
      }
      if (!time_accuracy.LoadFromBinary(stream))
      {
        return false;
      }
      if (!time_source.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_year.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_month.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_day.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_hour.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_min.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_sec.LoadFromBinary(stream))
      {
        return false;
      }
      if (!utc_offset.LoadFromBinary(stream))
      {
        return false;
      }
      if (!datum.LoadFromBinary(stream))
      {
        return false;
      }
      // clk_bias follows datum directly in the stream; the six skipped native bytes before it have
      // no counterpart here.
      if (!clk_bias.LoadFromBinary(stream))
      {
        return false;
      }
      if (!clk_bias_error.LoadFromBinary(stream))
      {
        return false;
      }
      if (!clk_offset.LoadFromBinary(stream))
      {
        return false;
      }
      if (!clk_offset_error.LoadFromBinary(stream))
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
      if (!alt_ellips.LoadFromBinary(stream))
      {
        return false;
      }
      if (!alt_msl.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sog.LoadFromBinary(stream))
      {
        return false;
      }
      if (!cog.LoadFromBinary(stream))
      {
        return false;
      }
      if (!climb_rate.LoadFromBinary(stream))
      {
        return false;
      }
      if (!heading_rate.LoadFromBinary(stream))
      {
        return false;
      }
      if (!distance_travel.LoadFromBinary(stream))
      {
        return false;
      }
      if (!heading_error.LoadFromBinary(stream))
      {
        return false;
      }
      if (!distance_travel_error.LoadFromBinary(stream))
      {
        return false;
      }
      if (!ehpe.LoadFromBinary(stream))
      {
        return false;
      }
      if (!evpe.LoadFromBinary(stream))
      {
        return false;
      }
      if (!ehve.LoadFromBinary(stream))
      {
        return false;
      }
      if (!gdop.LoadFromBinary(stream))
      {
        return false;
      }
      if (!pdop.LoadFromBinary(stream))
      {
        return false;
      }
      if (!hdop.LoadFromBinary(stream))
      {
        return false;
      }
      if (!vdop.LoadFromBinary(stream))
      {
        return false;
      }
      if (!tdop.LoadFromBinary(stream))
      {
        return false;
      }
      if (!num_svs_in_sol.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sv_list_1.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sv_list_2.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sv_list_3.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sv_list_4.LoadFromBinary(stream))
      {
        return false;
      }
      if (!sv_list_5.LoadFromBinary(stream))
      {
        return false;
      }
      // The last field's result is returned directly, so true means every field reported success.
      return additional_info.LoadFromBinary(stream);
    }
    /// <summary>
    /// Writes every field in the order LoadFromBinary reads them, with no length prefix or count.
    /// It has no return value, so a caller cannot learn from it whether each field's write
    /// succeeded.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      solution_validity.SaveToBinary(stream);
      solution_info.SaveToBinary(stream);
      gps_week.SaveToBinary(stream);
      tow.SaveToBinary(stream);
      tow_sub_ms.SaveToBinary(stream);
      time_bias.SaveToBinary(stream);
      time_accuracy.SaveToBinary(stream);
      time_source.SaveToBinary(stream);
      utc_year.SaveToBinary(stream);
      utc_month.SaveToBinary(stream);
      utc_day.SaveToBinary(stream);
      utc_hour.SaveToBinary(stream);
      utc_min.SaveToBinary(stream);
      utc_sec.SaveToBinary(stream);
      utc_offset.SaveToBinary(stream);
      datum.SaveToBinary(stream);
      clk_bias.SaveToBinary(stream);
      clk_bias_error.SaveToBinary(stream);
      clk_offset.SaveToBinary(stream);
      clk_offset_error.SaveToBinary(stream);
      lat.SaveToBinary(stream);
      lon.SaveToBinary(stream);
      alt_ellips.SaveToBinary(stream);
      alt_msl.SaveToBinary(stream);
      sog.SaveToBinary(stream);
      cog.SaveToBinary(stream);
      climb_rate.SaveToBinary(stream);
      heading_rate.SaveToBinary(stream);
      distance_travel.SaveToBinary(stream);
      heading_error.SaveToBinary(stream);
      distance_travel_error.SaveToBinary(stream);
      ehpe.SaveToBinary(stream);
      evpe.SaveToBinary(stream);
      ehve.SaveToBinary(stream);
      gdop.SaveToBinary(stream);
      pdop.SaveToBinary(stream);
      hdop.SaveToBinary(stream);
      vdop.SaveToBinary(stream);
      tdop.SaveToBinary(stream);
      num_svs_in_sol.SaveToBinary(stream);
      sv_list_1.SaveToBinary(stream);
      sv_list_2.SaveToBinary(stream);
      sv_list_3.SaveToBinary(stream);
      sv_list_4.SaveToBinary(stream);
      sv_list_5.SaveToBinary(stream);
      // Last write; a field added to the class must be written here and read in LoadFromBinary at
      // the same position.
      additional_info.SaveToBinary(stream);
    }
  };
}
