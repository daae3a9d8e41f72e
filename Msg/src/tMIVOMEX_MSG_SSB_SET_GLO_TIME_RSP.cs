/*
 * Holds a six-field GLONASS time response and converts it between a 16-byte native block, a string
 * list, a binary stream and a list of child items. The time of day is carried in two fields,
 * time_of_day_high and time_of_day_low, which this class copies separately and never joins. Every
 * conversion visits the fields in one order, from glonass_time_flags to spare, and each load
 * method stops at the first field that fails.
 */
using System;
using System.Collections.Generic;
namespace Msg
{

  /// <summary> 
  /// Message MID 50 SID 142 - SET_GLO_TIME_RSP<br/>
  /// Return GLO time to the Navigation Engine command<br/>
  /// </summary>
  [DataItemAttribute("Set Glonass Time Response", "")]
  public class tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP : BaseDataItem
  {
    /// <summary> 
    /// glonass_time_flags<br/>
    /// validity flags<br/>
    /// </summary>
    [DataItemAttribute("GLO Time Flag", "validity flags, see above for definitions")]
    public tMIVOMEX_UINT8 glonass_time_flags = new tMIVOMEX_UINT8();

    /// <summary> 
    /// day_number<br/>
    /// Absolute day number ( not mod-4-year)<br/>
    /// </summary>
    [DataItemAttribute("Day Number", "Absolute day number ( not mod-4-year)")]
    public tMIVOMEX_UINT16 day_number = new tMIVOMEX_UINT16();

    /// <summary> 
    /// time_of_day_high<br/>
    /// Bits [39..32]<br/>
    /// </summary>
    [DataItemAttribute("Time of Day High", "Bits [39..32]")]
    public tMIVOMEX_UINT8 time_of_day_high = new tMIVOMEX_UINT8();

    /// <summary> 
    /// time_of_day_low<br/>
    /// Bits [31..0] microseconds 0-86400000<br/>
    /// </summary>
    [DataItemAttribute("Time of Day Low", "Bits [31..0] microseconds 0-86400000")]
    public tMIVOMEX_UINT32 time_of_day_low = new tMIVOMEX_UINT32();

    /// <summary> 
    /// time_accuracy<br/>
    /// scaled accuracy of time<br/>
    /// </summary>
    [DataItemAttribute("Time Accuracy", "scaled accuracy of time")]
    public tMIVOMEX_UINT8 time_accuracy = new tMIVOMEX_UINT8();

    /// <summary> 
    /// spare<br/>
    /// Reserved<br/>
    /// </summary>
    [DataItemAttribute("Reserved", "Reserved")]
    public tMIVOMEX_UINT16 spare = new tMIVOMEX_UINT16();

    public tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP()
    {
    }
    /// <summary>
    /// Reads each field from a fixed offset: glonass_time_flags at 0, day_number at 2,
    /// time_of_day_high at 4, time_of_day_low at 8, time_accuracy at 12 and spare at 14. Bytes 1, 5
    /// to 7 and 13 are skipped, so each two-byte field starts on an even offset and the four-byte
    /// field on a multiple of 4. The whole fullNativeSize goes to every field.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr timeFlagsPtr = new IntPtr(native.ToPointer());
      this.glonass_time_flags.FromNative(timeFlagsPtr, fullNativeSize); 
      IntPtr dayNumberPtr = new IntPtr((byte*)native.ToPointer() + 2);
      this.day_number.FromNative(dayNumberPtr, fullNativeSize); 
      IntPtr timeOfDayHighPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.time_of_day_high.FromNative(timeOfDayHighPtr, fullNativeSize); 
      // By the field comments, the full time is high × 2^32 + low. For example, high 1 and low 5
      // give 4294967301, while high 0 and low 86400000 give 86400000.
      IntPtr timeOfDayLowPtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.time_of_day_low.FromNative(timeOfDayLowPtr, fullNativeSize); 
      IntPtr timeAccuracyPtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.time_accuracy.FromNative(timeAccuracyPtr, fullNativeSize); 
      IntPtr sparePtr = new IntPtr((byte*)native.ToPointer() + 14);
      this.spare.FromNative(sparePtr, fullNativeSize); 
    }

    /// <summary>
    /// Writes to the same offsets FromNative reads, so the two methods must change together.
    /// Skipped bytes 1, 5 to 7 and 13 keep whatever the caller's buffer held, and the buffer needs
    /// at least GetNativeSize bytes.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
      IntPtr timeFlagsPtr = new IntPtr(native.ToPointer());
      this.glonass_time_flags.ToNative(timeFlagsPtr); 
      IntPtr dayNumberPtr = new IntPtr((byte*)native.ToPointer() + 2);
      this.day_number.ToNative(dayNumberPtr); 
      IntPtr timeOfDayHighPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.time_of_day_high.ToNative(timeOfDayHighPtr); 
      IntPtr timeOfDayLowPtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.time_of_day_low.ToNative(timeOfDayLowPtr); 
      IntPtr timeAccuracyPtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.time_accuracy.ToNative(timeAccuracyPtr); 
      IntPtr sparePtr = new IntPtr((byte*)native.ToPointer() + 14);
      this.spare.ToNative(sparePtr); 
    }

    /// <summary>
    /// spare takes two bytes at offset 14, so the fields end exactly at 16 and no trailing bytes
    /// are counted.
    /// </summary>
    public override int GetNativeSize()
    {
      return 16;
    }

    /// <summary>
    /// Reads the fields in declaration order, sharing one index pointer so that each field
    /// continues where the one before it stopped. The first failure returns false, and fields read
    /// before it are already replaced.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (false == this.glonass_time_flags.LoadFromStringList(strings, index)) return false; 
      if (false == this.day_number.LoadFromStringList(strings, index)) return false; 
      if (false == this.time_of_day_high.LoadFromStringList(strings, index)) return false; 
      if (false == this.time_of_day_low.LoadFromStringList(strings, index)) return false; 
      if (false == this.time_accuracy.LoadFromStringList(strings, index)) return false; 
      if (false == this.spare.LoadFromStringList(strings, index)) return false; 
    return true;
    }

    /// <summary>
    /// Writes the fields in the order LoadFromStringList expects. The two time-of-day parts are
    /// saved separately, high before low.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      this.glonass_time_flags.SaveToStringList(strings); 
      this.day_number.SaveToStringList(strings); 
      this.time_of_day_high.SaveToStringList(strings); 
      this.time_of_day_low.SaveToStringList(strings); 
      this.time_accuracy.SaveToStringList(strings); 
      this.spare.SaveToStringList(strings); 
    }

    /// <summary>
    /// Equal only when all six fields match by their own Equals; the check stops at the first field
    /// that differs.
    /// </summary>
    public override bool Equals(object obj)
    {
      // as gives null for a null argument or for an object of another type, which leads to false
      // below.
      tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP other = obj as tMIVOMEX_MSG_SSB_SET_GLO_TIME_RSP;
      if (other == null)
      {
        return false;
      }
      if (!this.glonass_time_flags.Equals(other.glonass_time_flags)) return false;
      if (!this.day_number.Equals(other.day_number)) return false;
      if (!this.time_of_day_high.Equals(other.time_of_day_high)) return false;
      if (!this.time_of_day_low.Equals(other.time_of_day_low)) return false;
      if (!this.time_accuracy.Equals(other.time_accuracy)) return false;
      if (!this.spare.Equals(other.spare)) return false;
      return true;
    }

    /// <summary>
    /// Returns a new list on each call holding the live field objects in declaration order, so
    /// edits made through the list change this response.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> items = new List<BaseDataItem>();
      items.Add(this.glonass_time_flags);
      items.Add(this.day_number);
      items.Add(this.time_of_day_high);
      items.Add(this.time_of_day_low);
      items.Add(this.time_accuracy);
      items.Add(this.spare);
      return items;
    }
    /// <summary>
    /// Reads the fields from the stream in the order SaveToBinary writes them, and this method adds
    /// no gaps. It returns false at the first field that fails, with earlier fields already
    /// changed.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (false == this.glonass_time_flags.LoadFromBinary(stream)) return false;
      if (false == this.day_number.LoadFromBinary(stream)) return false;
      if (false == this.time_of_day_high.LoadFromBinary(stream)) return false;
      if (false == this.time_of_day_low.LoadFromBinary(stream)) return false;
      if (false == this.time_accuracy.LoadFromBinary(stream)) return false;
      if (false == this.spare.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Writes the six fields one after another in declaration order. Changing the order here
    /// without also changing LoadFromBinary breaks reading.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      this.glonass_time_flags.SaveToBinary(stream);
      this.day_number.SaveToBinary(stream);
      this.time_of_day_high.SaveToBinary(stream);
      this.time_of_day_low.SaveToBinary(stream);
      this.time_accuracy.SaveToBinary(stream);
      this.spare.SaveToBinary(stream);
    }
  }
}
