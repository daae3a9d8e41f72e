/*
 * Three message types convert between a native memory block and a tree of data items. They are an
 * almanac response with a satellite list, a sensor point-and-tell orientation report, and a CW
 * mitigation report with two fixed eight-entry arrays. Each class holds its fields as BaseDataItem
 * children and forwards every operation to them in declaration order: native copy at fixed byte
 * offsets, string-list and binary load and save, equality, and child listing. Load and save paths
 * must walk the same field order for data to round-trip. The hard-coded offsets and total size
 * must stay in step with the native layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Msg
{
  // messages
  [DataItem("Almanac Response", "")]
  public class tMIVOMEX_MSG_SSB_ALMANAC_RSP : BaseDataItem
  {
    // public variables
    [DataItem("ALM_DATA_FLAG",  " bit field. Flag for each data section") ]
    public tMIVOMEX_UINT8 data_flag;
    /// <summary>
    /// Placed at byte 2 rather than 1, so the byte after data_flag carries no field and this 16-bit
    /// value sits on an even offset.
    /// </summary>
    [DataItem("EXTD_GPS_WEEK", "")]
    public tMIVOMEX_UINT16 extended_gps_week;
    /// <summary>
    /// Raw count in tenths of a second per the attribute text, so 36000 here is 3600.0 seconds, one
    /// hour into the week; as a plain UINT32 the field applies no scale itself.
    /// </summary>
    [DataItem("GPS_TOW", "current GPS time of week in the unit of 0.1 seconds")]
    public tMIVOMEX_UINT32 gpstow;
    /// <summary>
    /// Occupies byte 8; bytes 9 to 11 carry no field, so the list starts at offset 12.
    /// </summary>
    [DataItem("NUM_SVS", "number of satellites for which almanac information is being given")]
    public tMIVOMEX_UINT8 num_sv;
    /// <summary>
    /// Built with room for 32 entries.
    /// </summary>
    public ArrayTypeVariable<tMIVOMEX_MSG_SSB_OS_ALMANAC> alm_per_sv_list;

    public tMIVOMEX_MSG_SSB_ALMANAC_RSP()
    {
      data_flag = new tMIVOMEX_UINT8();
      extended_gps_week = new tMIVOMEX_UINT16();
      gpstow = new tMIVOMEX_UINT32();
      num_sv = new tMIVOMEX_UINT8();
      // num_sv must be created before this line because the list constructor receives the num_sv
      // object itself, not its value; assigning a new object to num_sv later would leave the list
      // holding the old one.
      alm_per_sv_list = new ArrayTypeVariable<tMIVOMEX_MSG_SSB_OS_ALMANAC>(32, num_sv);
    }

    /// <summary>
    /// Each field reads from the buffer start plus a fixed offset (0, 2, 4, 8, 12); fullNativeSize
    /// is passed unchanged to every child, so it is the size of the whole block, not the bytes left
    /// after that field's offset.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr data_flag_pTR = new IntPtr(native.ToPointer());
      data_flag.FromNative(data_flag_pTR, fullNativeSize);
      IntPtr extended_gps_week_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+2)).ToPointer());
      extended_gps_week.FromNative(extended_gps_week_pTR, fullNativeSize);
      IntPtr gpstow_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      gpstow.FromNative(gpstow_pTR, fullNativeSize);
      IntPtr num_sv_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+8)).ToPointer());
      num_sv.FromNative(num_sv_pTR, fullNativeSize);
      // The list region starts at 12 and runs to the end of the 1036-byte block.
      IntPtr alm_per_sv_list_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+12)).ToPointer());
      alm_per_sv_list.FromNative(alm_per_sv_list_pTR, fullNativeSize);
    }

    /// <summary>
    /// Writes each field at the same offsets FromNative reads, so the two methods must change
    /// together; the buffer must hold at least GetNativeSize bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native) 
    {
      IntPtr data_flag_pTR = new IntPtr(native.ToPointer());
      data_flag.ToNative(data_flag_pTR);
      IntPtr extended_gps_week_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+2)).ToPointer());
      extended_gps_week.ToNative(extended_gps_week_pTR);
      IntPtr gpstow_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      gpstow.ToNative(gpstow_pTR);
      IntPtr num_sv_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+8)).ToPointer());
      num_sv.ToNative(num_sv_pTR);
      IntPtr alm_per_sv_list_pTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+12)).ToPointer());
      alm_per_sv_list.ToNative(alm_per_sv_list_pTR);
    }

    /// <summary>
    /// 1036 is 12 header bytes plus 1024 for the list, which across 32 slots works out to 32 bytes
    /// per almanac entry.
    /// </summary>
    public override int GetNativeSize()
    {
      return (1036);
    }

    /// <summary>
    /// All children share one index cursor and consume strings in field order; the first failure
    /// returns false at once, so fields loaded before it keep their new values and later ones are
    /// untouched.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
    {
      if (! data_flag.LoadFromStringList(strings, index)) return false;
      if (! extended_gps_week.LoadFromStringList(strings, index)) return false;
      if (! gpstow.LoadFromStringList(strings, index)) return false;
      if (! num_sv.LoadFromStringList(strings, index)) return false;
      if (! alm_per_sv_list.LoadFromStringList(strings, index)) return false;
      return true;
    }

    /// <summary>
    /// Emits in the order LoadFromStringList consumes, so saved output reads back field for field.
    /// </summary>
    public override void SaveToStringList(IList<String> strings)
    {
      data_flag.SaveToStringList(strings);
      extended_gps_week.SaveToStringList(strings);
      gpstow.SaveToStringList(strings);
      num_sv.SaveToStringList(strings);
      alm_per_sv_list.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or any other type, then compares child by child and stops at the
    /// first difference.
    /// </summary>
    public override bool Equals(Object obj)
    {
      tMIVOMEX_MSG_SSB_ALMANAC_RSP a = obj as tMIVOMEX_MSG_SSB_ALMANAC_RSP;
      if (a == null) return false;
      if (! data_flag.Equals(a.data_flag)) return false;
      if (! extended_gps_week.Equals(a.extended_gps_week)) return false;
      if (! gpstow.Equals(a.gpstow)) return false;
      if (! num_sv.Equals(a.num_sv)) return false;
      if (! alm_per_sv_list.Equals(a.alm_per_sv_list)) return false;
      return true;
    }

    /// <summary>
    /// Builds a new list on each call, in the same order used for serialization.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> ret = new List<BaseDataItem>();
      ret.Add(data_flag);
      ret.Add(extended_gps_week);
      ret.Add(gpstow);
      ret.Add(num_sv);
      ret.Add(alm_per_sv_list);
      return ret;
    }

    /// <summary>
    /// As in the other load paths, num_sv is read before the list; a failing child ends the load
    /// with earlier fields already changed.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!data_flag.LoadFromBinary(stream)) return false;
      if (!extended_gps_week.LoadFromBinary(stream)) return false;
      if (!gpstow.LoadFromBinary(stream)) return false;
      if (!num_sv.LoadFromBinary(stream)) return false;
      if (!alm_per_sv_list.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Order mirrors LoadFromBinary; changing one without the other breaks round trips.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      data_flag.SaveToBinary(stream);
      extended_gps_week.SaveToBinary(stream);
      gpstow.SaveToBinary(stream);
      num_sv.SaveToBinary(stream);
      alm_per_sv_list.SaveToBinary(stream);
    }

    }

  [DataItem("Sensor Point and Tell Output", "")]
  public class tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT : BaseDataItem
  {
    /// <summary>
    /// Four bytes at offset 0; the attribute allows either an acquisition clock or a time of week,
    /// and the code stores both alike as a raw UINT32.
    /// </summary>
    [DataItem("TIME_TAG", "*  This can be Acq Clk /Tow *")]
    public tMIVOMEX_UINT32 timeStamp = new tMIVOMEX_UINT32();

    /// <summary>
    /// Signed so southern values are negative; at the attribute's x 10^7 scale, 375000000 is 37.5
    /// degrees north.
    /// </summary>
    [DataItem("LATITUDE", "*  In degrees (+ = North) x 10 ^ 7  *")]
    public tMIVOMEX_INT32 latitude = new tMIVOMEX_INT32();

    /// <summary>
    /// Same x 10^7 scale; -1224000000 is 122.4 degrees west.
    /// </summary>
    [DataItem("LONGITUDE", "*  In degrees (+ = East) x 10 ^ 7.  *")]
    public tMIVOMEX_INT32 longitude = new tMIVOMEX_INT32();

    /// <summary>
    /// The 100.0 given to the constructor matches the x 10^2 in the attribute text, so raw 4512 is
    /// 45.12 degrees; unsigned 16 bits cap the raw value at 65535, or 655.35 degrees.
    /// </summary>
    [DataItem("HEADING", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_UINT16_S heading = new tMIVOMEX_UINT16_S(100.0);

    /// <summary>
    /// Signed 16 bits with the same 100.0 scale, so raw -150 is -1.5 degrees and the range is
    /// -327.68 to 327.67 degrees.
    /// </summary>
    [DataItem("PITCH", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_INT16_S pitch = new tMIVOMEX_INT16_S(100.0);

    [DataItem("ROLL", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_INT16_S roll = new tMIVOMEX_INT16_S(100.0);

    /// <summary>
    /// The three uncertainties are unsigned with the same 100.0 scale as heading.
    /// </summary>
    [DataItem("HeadingUnc", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_UINT16_S headingUnc = new tMIVOMEX_UINT16_S(100.0);

    [DataItem("PitchUnc", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_UINT16_S pitchUnc = new tMIVOMEX_UINT16_S(100.0);

    [DataItem("RollUnc", "*  In degrees x 10 ^ 2  *")]
    public tMIVOMEX_UINT16_S rollUnc = new tMIVOMEX_UINT16_S(100.0);

    /// <summary>
    /// Single byte at offset 24; bytes 25 to 27 carry no field but still count toward the 28-byte
    /// size.
    /// </summary>
    [DataItem("CALIBRATION STATUS", "*  Magnetic sensor calibration status  *")]
    public tMIVOMEX_UINT8 status = new tMIVOMEX_UINT8();

    // public methods
    public tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT()
    {
    }

    /// <summary>
    /// Offsets step 0, 4, 8, then 2 bytes apart from 12 to 22 for the six 16-bit fields, then 24
    /// for status.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize) 
    {
      IntPtr timeStampPtr = new IntPtr(native.ToPointer());
      timeStamp.FromNative(timeStampPtr, fullNativeSize);
      IntPtr latitudePtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      latitude.FromNative(latitudePtr, fullNativeSize);
      IntPtr longitudePtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+8)).ToPointer());
      longitude.FromNative(longitudePtr, fullNativeSize);
      IntPtr headingPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+12)).ToPointer());
      heading.FromNative(headingPtr, fullNativeSize);
      IntPtr pitchPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+14)).ToPointer());
      pitch.FromNative(pitchPtr, fullNativeSize);
      IntPtr rollPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+16)).ToPointer());
      roll.FromNative(rollPtr, fullNativeSize);
      IntPtr headingUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+18)).ToPointer());
      headingUnc.FromNative(headingUncPtr, fullNativeSize);
      IntPtr pitchUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+20)).ToPointer());
      pitchUnc.FromNative(pitchUncPtr, fullNativeSize);
      IntPtr rollUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+22)).ToPointer());
      rollUnc.FromNative(rollUncPtr, fullNativeSize);
      IntPtr statusPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+24)).ToPointer());
      status.FromNative(statusPtr, fullNativeSize);
    }

    /// <summary>
    /// Uses the same offsets as FromNative; the buffer must hold at least 28 bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native) 
    {
      IntPtr timeStampPtr = new IntPtr(native.ToPointer());
      timeStamp.ToNative(timeStampPtr);
      IntPtr latitudePtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      latitude.ToNative(latitudePtr);
      IntPtr longitudePtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+8)).ToPointer());
      longitude.ToNative(longitudePtr);
      IntPtr headingPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+12)).ToPointer());
      heading.ToNative(headingPtr);
      IntPtr pitchPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+14)).ToPointer());
      pitch.ToNative(pitchPtr);
      IntPtr rollPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+16)).ToPointer());
      roll.ToNative(rollPtr);
      IntPtr headingUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+18)).ToPointer());
      headingUnc.ToNative(headingUncPtr);
      IntPtr pitchUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+20)).ToPointer());
      pitchUnc.ToNative(pitchUncPtr);
      IntPtr rollUncPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+22)).ToPointer());
      rollUnc.ToNative(rollUncPtr);
      IntPtr statusPtr = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+24)).ToPointer());
      status.ToNative(statusPtr);
    }

    /// <summary>
    /// 28 is 24 bytes of fields before status, 1 byte of status, and 3 unused bytes, giving the
    /// next multiple of four.
    /// </summary>
    public override int GetNativeSize()
    {
      return (28);
    }

    /// <summary>
    /// Stops at the first of the ten children that fails, leaving earlier ones with their loaded
    /// values.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
    {
      if (!timeStamp.LoadFromStringList(strings, index)) return false;
      if (!latitude.LoadFromStringList(strings, index)) return false;
      if (!longitude.LoadFromStringList(strings, index)) return false;
      if (!heading.LoadFromStringList(strings, index)) return false;
      if (!pitch.LoadFromStringList(strings, index)) return false;
      if (!roll.LoadFromStringList(strings, index)) return false;
      if (!headingUnc.LoadFromStringList(strings, index)) return false;
      if (!pitchUnc.LoadFromStringList(strings, index)) return false;
      if (!rollUnc.LoadFromStringList(strings, index)) return false;
      if (!status.LoadFromStringList(strings, index)) return false;
      return true;
    }

    /// <summary>
    /// Same order as LoadFromStringList.
    /// </summary>
    public override void SaveToStringList(IList<String> strings)
    {
      timeStamp.SaveToStringList(strings);
      latitude.SaveToStringList(strings);
      longitude.SaveToStringList(strings);
      heading.SaveToStringList(strings);
      pitch.SaveToStringList(strings);
      roll.SaveToStringList(strings);
      headingUnc.SaveToStringList(strings);
      pitchUnc.SaveToStringList(strings);
      rollUnc.SaveToStringList(strings);
      status.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or a different type; otherwise all ten children must match.
    /// </summary>
    public override bool Equals(Object obj)
    {
      tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT val = obj as tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT;
      if (val == null) return false;
      if (! timeStamp.Equals(val.timeStamp)) return false;
      if (! latitude.Equals(val.latitude)) return false;
      if (! longitude.Equals(val.longitude)) return false;
      if (! heading.Equals(val.heading)) return false;
      if (! pitch.Equals(val.pitch)) return false;
      if (! roll.Equals(val.roll)) return false;
      if (! headingUnc.Equals(val.headingUnc)) return false;
      if (! pitchUnc.Equals(val.pitchUnc)) return false;
      if (! rollUnc.Equals(val.rollUnc)) return false;
      if (! status.Equals(val.status)) return false;
      return true;
    }

    /// <summary>
    /// Declaration order, matching every serialization path.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> ret = new List<BaseDataItem>();
      ret.Add(timeStamp);
      ret.Add(latitude);
      ret.Add(longitude);
      ret.Add(heading);
      ret.Add(pitch);
      ret.Add(roll);
      ret.Add(headingUnc);
      ret.Add(pitchUnc);
      ret.Add(rollUnc);
      ret.Add(status);
      return ret;
    }

    /// <summary>
    /// A failing child ends the load with earlier fields already changed.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (! timeStamp.LoadFromBinary(stream)) return false;
      if (! latitude.LoadFromBinary(stream)) return false;
      if (! longitude.LoadFromBinary(stream)) return false;
      if (! heading.LoadFromBinary(stream)) return false;
      if (! pitch.LoadFromBinary(stream)) return false;
      if (! roll.LoadFromBinary(stream)) return false;
      if (! headingUnc.LoadFromBinary(stream)) return false;
      if (! pitchUnc.LoadFromBinary(stream)) return false;
      if (! rollUnc.LoadFromBinary(stream)) return false;
      if (! status.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Must keep the order of LoadFromBinary.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      timeStamp.SaveToBinary(stream);
      latitude.SaveToBinary(stream);
      longitude.SaveToBinary(stream);
      heading.SaveToBinary(stream);
      pitch.SaveToBinary(stream);
      roll.SaveToBinary(stream);
      headingUnc.SaveToBinary(stream);
      pitchUnc.SaveToBinary(stream);
      rollUnc.SaveToBinary(stream);
      status.SaveToBinary(stream);
    }
  }

  [DataItem("CW Mitigation Report Filter", "")]
  public class tMIVOMEX_MSG_SSB_CW_CANCELLER : BaseDataItem
  {
    /// <summary>
    /// Single byte at offset 0.
    /// </summary>
    [DataItem("Sampling Mode", "")]
    public tMIVOMEX_UINT8 sampling = new tMIVOMEX_UINT8();

    /// <summary>
    /// Single byte at offset 1; bytes 2 and 3 carry no field, so freq starts at 4.
    /// </summary>
    [DataItem("A/D Mode", "")]
    public tMIVOMEX_UINT8 adc = new tMIVOMEX_UINT8();

    /// <summary>
    /// Fixed eight UINT32 entries, 32 bytes from offset 4 through 35.
    /// </summary>
    [DataItem("Frequency 0", "")]
    public ArrayType<tMIVOMEX_UINT32> freq = new ArrayType<tMIVOMEX_UINT32>(8);

    /// <summary>
    /// Fixed eight UINT16 entries, 16 bytes from offset 36 through 51.
    /// </summary>
    [DataItem("Frequency 1", "")]
    public ArrayType<tMIVOMEX_UINT16> cno_adj = new ArrayType<tMIVOMEX_UINT16>(8);

    // public methods
    public tMIVOMEX_MSG_SSB_CW_CANCELLER()
    {
    }

    /// <summary>
    /// Offsets are 0, 1, 4 and 36, where 36 is 4 plus the 32 bytes of freq; the whole-block size
    /// goes unchanged to each child.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr samplingTR = new IntPtr(native.ToPointer());
      sampling.FromNative(samplingTR, fullNativeSize);
      IntPtr adcTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+1)).ToPointer());
      adc.FromNative(adcTR, fullNativeSize);
      IntPtr freqTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      freq.FromNative(freqTR, fullNativeSize);
      IntPtr cno_adjTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+36)).ToPointer());
      cno_adj.FromNative(cno_adjTR, fullNativeSize);
    }

    /// <summary>
    /// Writes at the same offsets FromNative reads; the buffer must hold at least 52 bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native) 
    {
      IntPtr samplingTR = new IntPtr(native.ToPointer());
      sampling.ToNative(samplingTR);
      IntPtr adcTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+1)).ToPointer());
      adc.ToNative(adcTR);
      IntPtr freqTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+4)).ToPointer());
      freq.ToNative(freqTR);
      IntPtr cno_adjTR = new IntPtr(((IntPtr)(((Byte*)native.ToPointer())+36)).ToPointer());
      cno_adj.ToNative(cno_adjTR);
    }

    /// <summary>
    /// 52 is 4 bytes for the two single-byte fields plus two unused bytes, 32 for freq and 16 for
    /// cno_adj; 52 is already a multiple of four, so nothing trails.
    /// </summary>
    public override int GetNativeSize()
    {
      return (52);
    }

    /// <summary>
    /// Unlike the almanac list, both arrays here have a fixed length of 8 and no count field; the
    /// first failing child ends the load.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
    {
      if (! sampling.LoadFromStringList(strings, index)) return false;
      if (! adc.LoadFromStringList(strings, index)) return false;
      if (! freq.LoadFromStringList(strings, index)) return false;
      if (! cno_adj.LoadFromStringList(strings, index)) return false;
      return true;
    }

    /// <summary>
    /// Same order as LoadFromStringList.
    /// </summary>
    public override void SaveToStringList(IList<String> strings)
    {
      sampling.SaveToStringList(strings);
      adc.SaveToStringList(strings);
      freq.SaveToStringList(strings);
      cno_adj.SaveToStringList(strings);
    }

    /// <summary>
    /// Returns false for null or a different type; the arrays compare through their own Equals.
    /// </summary>
    public override bool Equals(Object obj)
    {
      tMIVOMEX_MSG_SSB_CW_CANCELLER val = obj as tMIVOMEX_MSG_SSB_CW_CANCELLER;
      if (val == null) return false;
      if (! sampling.Equals(val.sampling)) return false;
      if (! adc.Equals(val.adc)) return false;
      if (! freq.Equals(val.freq)) return false;
      if (! cno_adj.Equals(val.cno_adj)) return false;
      return true;
    }

    /// <summary>
    /// Declaration order, matching the serialization order.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> ret = new List<BaseDataItem>();
      ret.Add(sampling);
      ret.Add(adc);
      ret.Add(freq);
      ret.Add(cno_adj);
      return ret;
    }

    /// <summary>
    /// A failing child ends the load with earlier fields already changed.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (!sampling.LoadFromBinary(stream)) return false;
      if (!adc.LoadFromBinary(stream)) return false;
      if (!freq.LoadFromBinary(stream)) return false;
      if (!cno_adj.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Mirrors LoadFromBinary.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      sampling.SaveToBinary(stream);
      adc.SaveToBinary(stream);
      freq.SaveToBinary(stream);
      cno_adj.SaveToBinary(stream);
    }
  }
}
