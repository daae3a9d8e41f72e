/*
 * Defines three message records that mirror fixed-layout native structs: a per-satellite GLONASS
 * almanac record, a response that wraps common clock data and an array of those records, and a
 * one-byte test-point setting. Each class copies its fields to and from an unmanaged buffer at
 * fixed byte offsets, and also serializes them to a string list and to a binary stream.
 * GetChildItems, Equals and every serializer visit the fields in their declaration order. When a
 * field is added or moved, the native offsets, the value from GetNativeSize and the field order in
 * every method must all change together, or later fields will be misread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Msg
{
/// <summary>
/// Per-satellite almanac record with a 28-byte native layout. Four 8-bit fields fill bytes 0 to 3.
/// Each of the four 24-bit fields then takes a 4-byte slot, at offsets 4, 8, 12 and 16. The 16-bit
/// fields sit at 20, 22 and 24, and the last 8-bit field at 26. Byte 27 is covered by GetNativeSize
/// but no field reads or writes it.
/// </summary>
[DataItemAttribute("Glonass Almanac Response", "")]
public class tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC : BaseDataItem
{
  [DataItemAttribute("", "Record validity Flag 0:invalid, 1:Valid" )]
  public tMIVOMEX_UINT8 valid_flag = new tMIVOMEX_UINT8();
  [DataItemAttribute("", "Satellite Slot Number:1 to 24" )]
  public tMIVOMEX_UINT8 sv_slot_num = new tMIVOMEX_UINT8();
  [DataItemAttribute("", "Satellite Frequency offset number: -7 to +8" )]
  public tMIVOMEX_INT8 sv_freq_num = new tMIVOMEX_INT8();
  [DataItemAttribute("", "Satellite health: 1: Healthy, 0: Unhealthy" )]
  public tMIVOMEX_UINT8 sv_health = new tMIVOMEX_UINT8();
  /// <summary>
  /// The stored value is a raw integer count, and the scale factor converts it to seconds. For
  /// example, a raw value of 64 times 2^-5 gives 2 s.
  /// </summary>
  [DataItemAttribute("", "note: 24 bits. Time of the first ascending node passage on day ?NA? [s] Scale Factor: 2 pow(-5)" )]
  public tMIVOMEX_UINT24 t_lambda = new tMIVOMEX_UINT24();
  [DataItemAttribute("", "note: 24 bits. Longitude of ascending node at reference time ?tlam? [semi-circles] Scale Factor: 2 pow(-20)*PI" )]
  public tMIVOMEX_INT24 lambda = new tMIVOMEX_INT24();
  [DataItemAttribute("", "note: 24 bits. Correction to nominal orbital period at reference time ?tlam? [s/period] Scale Factor: 2 pow(-9)" )]
  public tMIVOMEX_INT24 del_T = new tMIVOMEX_INT24();
  [DataItemAttribute("", "note: 24 bits. Correction to inclination at reference time ?t_lambda?[semi-circles] Scale Factor: 2 pow(-20)*PI" )]
  public tMIVOMEX_INT24 del_i = new tMIVOMEX_INT24();
  [DataItemAttribute("", "Argument of perigee at reference time ?tlam? [semi-circles] Scale Factor: 2 pow(-15)*PI" )]
  public tMIVOMEX_INT16 arg_per = new tMIVOMEX_INT16();
  [DataItemAttribute("", "Coarse time correction to SV clock with respect to GLONASS system time (s) Scale Factor: 2 pow(-18)" )]
  public tMIVOMEX_INT16 tau_N = new tMIVOMEX_INT16();
  [DataItemAttribute("", "Eccentricity at reference time ?tlam? []  Scale Factor: 2 pow(-20)" )]
  public tMIVOMEX_UINT16 ecc = new tMIVOMEX_UINT16();
  [DataItemAttribute("", "Rate of change of Draconic period [s/period^2] Scale Factor: 2 pow(-14)" )]
  public tMIVOMEX_INT8 del_Tdt = new tMIVOMEX_INT8();

  public tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC(){
  }

  /// <summary>
  /// Each field decodes itself from the base address plus its own offset. The same fullNativeSize
  /// is passed unchanged to every field. An offset that does not match the native struct shifts
  /// that value with no error raised.
  /// </summary>
  public override unsafe void FromNative(IntPtr native, int fullNativeSize)
  {
    // The first field sits at offset 0, so the base pointer is used directly.
    valid_flag.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
    // ToPointer returns a void pointer, and C# allows no arithmetic on void pointers. Casting to
    // sbyte* makes each addition a step of one byte.
    sv_slot_num.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 1), fullNativeSize);
    sv_freq_num.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 2), fullNativeSize);
    sv_health.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 3), fullNativeSize);
    // This 24-bit value gets a full 4-byte slot, so the next field starts at offset 8 rather than
    // 7.
    t_lambda.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 4), fullNativeSize);
    lambda.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 8), fullNativeSize);
    del_T.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 12), fullNativeSize);
    del_i.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 16), fullNativeSize);
    // From here the 16-bit fields are packed two bytes apart, with no padding between them.
    arg_per.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 20), fullNativeSize);
    tau_N.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 22), fullNativeSize);
    ecc.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 24), fullNativeSize);
    // This is the last field, a single byte at offset 26, which leaves byte 27 unused.
    del_Tdt.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 26), fullNativeSize);
  }

  /// <summary>
  /// Writes the fields at the same offsets that FromNative reads. The caller must supply a buffer
  /// of at least GetNativeSize bytes, because every write goes through a raw pointer with no bounds
  /// check here.
  /// </summary>
  public override unsafe void ToNative(IntPtr native)
  {
    valid_flag.ToNative(new IntPtr(native.ToPointer()));
    sv_slot_num.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 1));
    sv_freq_num.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 2));
    sv_health.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 3));
    t_lambda.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 4));
    lambda.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 8));
    del_T.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 12));
    del_i.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 16));
    arg_per.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 20));
    tau_N.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 22));
    ecc.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 24));
    del_Tdt.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 26));
  }

  /// <summary>
  /// The size is the 27 bytes the fields reach, ending with offset 26 plus one byte, plus the one
  /// trailing byte.
  /// </summary>
  public override int GetNativeSize()
  {
    return 28;
  }


  /// <summary>
  /// The index pointer is a shared cursor that each field's LoadFromStringList works from in turn,
  /// so the order below must match SaveToStringList. The method returns false at the first field
  /// that fails. Fields before it keep their newly loaded values, and fields after it keep their
  /// old ones. The attribute marshals the result as a one-byte bool.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
  {
    if (!valid_flag.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!sv_slot_num.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!sv_freq_num.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!sv_health.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!t_lambda.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!lambda.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!del_T.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!del_i.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!arg_per.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!tau_N.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!ecc.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!del_Tdt.LoadFromStringList(strings, index))
    {
      return false;
    }
    return true;
  }


  /// <summary>
  /// Emits the fields in the same order LoadFromStringList reads them. That shared order is what
  /// lets a saved list be loaded back.
  /// </summary>
  public override void SaveToStringList(IList<String> strings)
  {
    valid_flag.SaveToStringList(strings);
    sv_slot_num.SaveToStringList(strings);
    sv_freq_num.SaveToStringList(strings);
    sv_health.SaveToStringList(strings);
    t_lambda.SaveToStringList(strings);
    lambda.SaveToStringList(strings);
    del_T.SaveToStringList(strings);
    del_i.SaveToStringList(strings);
    arg_per.SaveToStringList(strings);
    tau_N.SaveToStringList(strings);
    ecc.SaveToStringList(strings);
    del_Tdt.SaveToStringList(strings);
  }


  /// <summary>
  /// The as-cast gives null both for a null argument and for an object of another type, so either
  /// case returns false. Otherwise each field is compared through its own Equals, and the first
  /// mismatch ends the check.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Equals(Object obj)
  {
    tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC data = obj as tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC;
    if (data == null)
    {
      return false;
    }
    if (!valid_flag.Equals(data.valid_flag))
    {
      return false;
    }
    if (!sv_slot_num.Equals(data.sv_slot_num))
    {
      return false;
    }
    if (!sv_freq_num.Equals(data.sv_freq_num))
    {
      return false;
    }
    if (!sv_health.Equals(data.sv_health))
    {
      return false;
    }
    if (!t_lambda.Equals(data.t_lambda))
    {
      return false;
    }
    if (!lambda.Equals(data.lambda))
    {
      return false;
    }
    if (!del_T.Equals(data.del_T))
    {
      return false;
    }
    if (!del_i.Equals(data.del_i))
    {
      return false;
    }
    if (!arg_per.Equals(data.arg_per))
    {
      return false;
    }
    if (!tau_N.Equals(data.tau_N))
    {
      return false;
    }
    if (!ecc.Equals(data.ecc))
    {
      return false;
    }
    if (!del_Tdt.Equals(data.del_Tdt))
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Builds a new list on each call. The list holds the live field objects, not copies, so changing
  /// an item through the list changes this record.
  /// </summary>
  public override IList<BaseDataItem> GetChildItems()
  {
    List<BaseDataItem> items = new List<BaseDataItem>();
    items.Add(valid_flag);
    items.Add(sv_slot_num);
    items.Add(sv_freq_num);
    items.Add(sv_health);
    items.Add(t_lambda);
    items.Add(lambda);
    items.Add(del_T);
    items.Add(del_i);
    items.Add(arg_per);
    items.Add(tau_N);
    items.Add(ecc);
    items.Add(del_Tdt);
    return items;
  }


  /// <summary>
  /// Reads the fields from the stream in declaration order and stops at the first field that
  /// reports failure. After a failure the record is partly updated, and the stream position depends
  /// on how far the read got.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool LoadFromBinary(BinaryReaderWriter stream)
  {
    if (!valid_flag.LoadFromBinary(stream))
    {
      return false;
    }
    if (!sv_slot_num.LoadFromBinary(stream))
    {
      return false;
    }
    if (!sv_freq_num.LoadFromBinary(stream))
    {
      return false;
    }
    if (!sv_health.LoadFromBinary(stream))
    {
      return false;
    }
    if (!t_lambda.LoadFromBinary(stream))
    {
      return false;
    }
    if (!lambda.LoadFromBinary(stream))
    {
      return false;
    }
    if (!del_T.LoadFromBinary(stream))
    {
      return false;
    }
    if (!del_i.LoadFromBinary(stream))
    {
      return false;
    }
    if (!arg_per.LoadFromBinary(stream))
    {
      return false;
    }
    if (!tau_N.LoadFromBinary(stream))
    {
      return false;
    }
    if (!ecc.LoadFromBinary(stream))
    {
      return false;
    }
    if (!del_Tdt.LoadFromBinary(stream))
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Writes the fields in the order LoadFromBinary expects, so the two methods must change
  /// together.
  /// </summary>
  public override void SaveToBinary(BinaryReaderWriter stream)
  {
    valid_flag.SaveToBinary(stream);
    sv_slot_num.SaveToBinary(stream);
    sv_freq_num.SaveToBinary(stream);
    sv_health.SaveToBinary(stream);
    t_lambda.SaveToBinary(stream);
    lambda.SaveToBinary(stream);
    del_T.SaveToBinary(stream);
    del_i.SaveToBinary(stream);
    arg_per.SaveToBinary(stream);
    tau_N.SaveToBinary(stream);
    ecc.SaveToBinary(stream);
    del_Tdt.SaveToBinary(stream);
  }
};
/// <summary>
/// Almanac response with a 696-byte native layout. A 24-byte header of common time data comes
/// first, and the record array starts at offset 24. The header has gaps: bytes 1 to 3 after the
/// flag and bytes 21 to 23 after the satellite count are read and written by no field.
/// </summary>
[DataItemAttribute("Glonass Almanac Response", "")]
public class tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP : BaseDataItem
{
  [DataItemAttribute("CLOCK_DATA_FLAG", "Flag for Common data: 0: Clock Data invalid, 1:Clock Data Valid" )]
  public tMIVOMEX_UINT8 data_flag = new tMIVOMEX_UINT8();
  /// <summary>
  /// A 24-bit value placed in a 4-byte slot at offset 4. The raw count times 2^-30 gives seconds,
  /// so a raw value of 2^20 gives 2^-10 s.
  /// </summary>
  [DataItemAttribute("TAU_GPS", "note: 24 bits. Time difference to GPS system time (s)  Scale Factor: 2 pow(-30)" )]
  public tMIVOMEX_INT24 tauGPS = new tMIVOMEX_INT24();
  [DataItemAttribute("TAU_UTC", "Time system correction w.r.t UTC-su (s) Scale Factor: 2 pow(-31)" )]
  public tMIVOMEX_INT32 tauUTC = new tMIVOMEX_INT32();
  [DataItemAttribute("B1", "Time difference between UT1 and UTC(s) Scale Factor:2 pow(-10)" )]
  public tMIVOMEX_INT16 b1 = new tMIVOMEX_INT16();
  [DataItemAttribute("B2", "Drift of b1, (s/day)  Scale Factor:2 pow(-16)" )]
  public tMIVOMEX_INT16 b2 = new tMIVOMEX_INT16();
  [DataItemAttribute("NA", "Reference Day for almanac Data, within 4=-year interval Scale:1" )]
  public tMIVOMEX_UINT16 NA = new tMIVOMEX_UINT16();
  [DataItemAttribute("N4", "Four-year interval number startign with 1996   Scale:1" )]
  public tMIVOMEX_UINT8 N4 = new tMIVOMEX_UINT8();
  [DataItemAttribute("KP", "Notification of forthcoming leap-second change. 2 bits. SEE GLONASS-ICD" )]
  public tMIVOMEX_UINT8 kp = new tMIVOMEX_UINT8();
  [DataItemAttribute("NUM_SVS", "number of satellites for which almanac information is being given" )]
  public tMIVOMEX_UINT8 num_sv = new tMIVOMEX_UINT8();
  /// <summary>
  /// The array is built for 24 records. The num_sv field is handled as an ordinary header field and
  /// is not used in this class to limit how many records are copied, saved or compared.
  /// </summary>
  [DataItemAttribute("", "Almanac records" )]
  public ArrayType<tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC> alm_per_sv_list = new ArrayType<tMIVOMEX_MSG_SSB_OS_GLO_ALMANAC>(24);

  public tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP(){
  }

  /// <summary>
  /// Decodes the header fields at their fixed offsets, then hands the array its start address so it
  /// can decode its records.
  /// </summary>
  public override unsafe void FromNative(IntPtr native, int fullNativeSize)
  {
    // The flag is one byte at offset 0. Bytes 1 to 3 are skipped so that tauGPS starts at offset
    // 4.
    data_flag.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
    tauGPS.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 4), fullNativeSize);
    tauUTC.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 8), fullNativeSize);
    b1.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 12), fullNativeSize);
    b2.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 14), fullNativeSize);
    NA.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 16), fullNativeSize);
    N4.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 18), fullNativeSize);
    // N4 and kp are single bytes at 18 and 19, packed with no gap after the 16-bit NA at 16.
    kp.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 19), fullNativeSize);
    num_sv.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 20), fullNativeSize);
    // The array starts at offset 24, after the skipped bytes 21 to 23. With 28-byte records,
    // record k begins at 24 + 28k, so the last record (k = 23) starts at 668.
    alm_per_sv_list.FromNative(new IntPtr(((sbyte*)(native.ToPointer())) + 24), fullNativeSize);
  }

  /// <summary>
  /// Mirrors FromNative with the same offsets. The buffer must hold the full 696 bytes, because the
  /// array write reaches the end of the struct.
  /// </summary>
  public override unsafe void ToNative(IntPtr native)
  {
    data_flag.ToNative(new IntPtr(native.ToPointer()));
    tauGPS.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 4));
    tauUTC.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 8));
    b1.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 12));
    b2.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 14));
    NA.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 16));
    N4.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 18));
    kp.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 19));
    num_sv.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 20));
    alm_per_sv_list.ToNative(new IntPtr(((sbyte*)(native.ToPointer())) + 24));
  }

  /// <summary>
  /// 696 is the 24-byte header plus 24 records times 28 bytes, which is 672.
  /// </summary>
  public override int GetNativeSize()
  {
    return 696;
  }


  /// <summary>
  /// Loads the header fields first and then the array from the same cursor, matching the order
  /// SaveToStringList writes them. A failure in any of them stops the load with earlier values
  /// already replaced.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
  {
    if (!data_flag.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!tauGPS.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!tauUTC.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!b1.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!b2.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!NA.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!N4.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!kp.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!num_sv.LoadFromStringList(strings, index))
    {
      return false;
    }
    if (!alm_per_sv_list.LoadFromStringList(strings, index))
    {
      return false;
    }
    return true;
  }


  /// <summary>
  /// Writes the header fields before the array, the order LoadFromStringList consumes them.
  /// </summary>
  public override void SaveToStringList(IList<String> strings)
  {
    data_flag.SaveToStringList(strings);
    tauGPS.SaveToStringList(strings);
    tauUTC.SaveToStringList(strings);
    b1.SaveToStringList(strings);
    b2.SaveToStringList(strings);
    NA.SaveToStringList(strings);
    N4.SaveToStringList(strings);
    kp.SaveToStringList(strings);
    num_sv.SaveToStringList(strings);
    alm_per_sv_list.SaveToStringList(strings);
  }


  /// <summary>
  /// Two responses are equal only if every header field matches and the array's own Equals also
  /// reports a match.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Equals(Object obj)
  {
    tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP data = obj as tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP;
    if (data == null)
    {
      return false;
    }
    if (!data_flag.Equals(data.data_flag))
    {
      return false;
    }
    if (!tauGPS.Equals(data.tauGPS))
    {
      return false;
    }
    if (!tauUTC.Equals(data.tauUTC))
    {
      return false;
    }
    if (!b1.Equals(data.b1))
    {
      return false;
    }
    if (!b2.Equals(data.b2))
    {
      return false;
    }
    if (!NA.Equals(data.NA))
    {
      return false;
    }
    if (!N4.Equals(data.N4))
    {
      return false;
    }
    if (!kp.Equals(data.kp))
    {
      return false;
    }
    if (!num_sv.Equals(data.num_sv))
    {
      return false;
    }
    if (!alm_per_sv_list.Equals(data.alm_per_sv_list))
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Returns the live header fields followed by the array object as a single child, not as its
  /// separate records.
  /// </summary>
  public override IList<BaseDataItem> GetChildItems()
  {
    List<BaseDataItem> items = new List<BaseDataItem>();
    items.Add(data_flag);
    items.Add(tauGPS);
    items.Add(tauUTC);
    items.Add(b1);
    items.Add(b2);
    items.Add(NA);
    items.Add(N4);
    items.Add(kp);
    items.Add(num_sv);
    items.Add(alm_per_sv_list);
    return items;
  }


  /// <summary>
  /// Reads the header fields and then the array from the stream, stopping at the first failure.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool LoadFromBinary(BinaryReaderWriter stream)
  {
    if (!data_flag.LoadFromBinary(stream))
    {
      return false;
    }
    if (!tauGPS.LoadFromBinary(stream))
    {
      return false;
    }
    if (!tauUTC.LoadFromBinary(stream))
    {
      return false;
    }
    if (!b1.LoadFromBinary(stream))
    {
      return false;
    }
    if (!b2.LoadFromBinary(stream))
    {
      return false;
    }
    if (!NA.LoadFromBinary(stream))
    {
      return false;
    }
    if (!N4.LoadFromBinary(stream))
    {
      return false;
    }
    if (!kp.LoadFromBinary(stream))
    {
      return false;
    }
    if (!num_sv.LoadFromBinary(stream))
    {
      return false;
    }
    if (!alm_per_sv_list.LoadFromBinary(stream))
    {
      return false;
    }
    return true;
  }

  /// <summary>
  /// Writes in the same order LoadFromBinary reads.
  /// </summary>
  public override void SaveToBinary(BinaryReaderWriter stream)
  {
    data_flag.SaveToBinary(stream);
    tauGPS.SaveToBinary(stream);
    tauUTC.SaveToBinary(stream);
    b1.SaveToBinary(stream);
    b2.SaveToBinary(stream);
    NA.SaveToBinary(stream);
    N4.SaveToBinary(stream);
    kp.SaveToBinary(stream);
    num_sv.SaveToBinary(stream);
    alm_per_sv_list.SaveToBinary(stream);
  }
};
/// <summary>
/// Message holding a single one-byte control value. Its native form is exactly that one byte at
/// offset 0.
/// </summary>
[DataItemAttribute("", "")]
public class tMIVOMEX_MSG_SSB_SET_IF_TESTPOINT : BaseDataItem
{
  public tMIVOMEX_UINT8 test_point_control = new tMIVOMEX_UINT8();

  public tMIVOMEX_MSG_SSB_SET_IF_TESTPOINT(){
  }

  /// <summary>
  /// Decodes the single field from the base address, since it is the whole struct.
  /// </summary>
  public override unsafe void FromNative(IntPtr native, int fullNativeSize)
  {
    test_point_control.FromNative(new IntPtr(native.ToPointer()), fullNativeSize);
  }

  /// <summary>
  /// Writes the single byte at the base address, so the buffer needs just one byte.
  /// </summary>
  public override unsafe void ToNative(IntPtr native)
  {
    test_point_control.ToNative(new IntPtr(native.ToPointer()));
  }

  public override int GetNativeSize()
  {
    return 1;
  }


  /// <summary>
  /// Succeeds only if the single field loads from the string list at the current cursor.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override unsafe bool LoadFromStringList(IList<String> strings, int* index)
  {
    if (!test_point_control.LoadFromStringList(strings, index))
    {
      return false;
    }
    return true;
  }


  public override void SaveToStringList(IList<String> strings)
  {
    test_point_control.SaveToStringList(strings);
  }


  /// <summary>
  /// Returns false for null or another type. Otherwise the result depends on the single field.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool Equals(Object obj)
  {
    tMIVOMEX_MSG_SSB_SET_IF_TESTPOINT data = obj as tMIVOMEX_MSG_SSB_SET_IF_TESTPOINT;
    if (data == null)
    {
      return false;
    }
    if (!test_point_control.Equals(data.test_point_control))
    {
      return false;
    }
    return true;
  }

  public override IList<BaseDataItem> GetChildItems()
  {
    List<BaseDataItem> items = new List<BaseDataItem>();
    items.Add(test_point_control);
    return items;
  }


  /// <summary>
  /// Succeeds only if the single field reads from the stream.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  public override bool LoadFromBinary(BinaryReaderWriter stream)
  {
    if (!test_point_control.LoadFromBinary(stream))
    {
      return false;
    }
    return true;
  }

  public override void SaveToBinary(BinaryReaderWriter stream)
  {
    test_point_control.SaveToBinary(stream);
  }
};
}
