/*
 * Maps a ten-field power-mode request between four forms: a 20-byte native block reached through
 * an IntPtr, a list of strings, a binary stream, and a list of child items used to walk the
 * fields. Each conversion visits the fields in declaration order, from num_fixes to reserved, and
 * passes each field its own share of the work. The string and binary forms rely only on that
 * order, so every save and load pair must keep it. The native methods use fixed byte offsets
 * instead, and GetNativeSize tells callers how large a block to supply. Each load method stops at
 * the first field that fails.
 */
using System;
using System.Collections.Generic;
namespace Msg
{

  /// <summary> 
  /// Message MID 50 SID 41 - PWR_MODE_APM_REQ<br/>
  /// Request Latitude and Longitude after further shutting down the power beyond MAXPM<br/>
  /// </summary>
  [DataItemAttribute("Power Mode Request_APM_REQ", "")]
  public class tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ : BaseDataItem
  {
    /// <summary> 
    /// num_fixes<br/>
    /// Number of requested APM cycles Valid range is 0-255<br/>
    /// </summary>
    [DataItemAttribute("NUM_FIXES", "Number of requested APM cycles Valid range is 0-255")]
    public tMIVOMEX_UINT8 num_fixes = new tMIVOMEX_UINT8();

    /// <summary> 
    /// tbf<br/>
    /// Time between fixes, Valid range 10-255s<br/>
    /// </summary>
    [DataItemAttribute("TBF", "Time between fixes, Valid range 10-255s")]
    public tMIVOMEX_UINT8 tbf = new tMIVOMEX_UINT8();

    /// <summary> 
    /// duty_cycle<br/>
    /// Duty cycle, ranges from 1-20 in 5% increments<br/>
    /// </summary>
    [DataItemAttribute("DUTY_CYCLE", "Duty cycle, ranges from 1-20 in 5% increments")]
    public tMIVOMEX_UINT8_S duty_cycle = new tMIVOMEX_UINT8_S(0.2);

    /// <summary> 
    /// max_horz_error<br/>
    /// Maximum requested horizontal error<br/>
    /// </summary>
    [DataItemAttribute("MAX_HOR_ERR", "Maximum requested horizontal error")]
    public tMIVOMEX_UINT8 max_horz_error = new tMIVOMEX_UINT8();

    /// <summary> 
    /// max_vert_error<br/>
    /// Maximum requested vertical error<br/>
    /// </summary>
    [DataItemAttribute("MAX_VERT_ERR", "Maximum requested vertical error")]
    public tMIVOMEX_UINT8 max_vert_error = new tMIVOMEX_UINT8();

    /// <summary> 
    /// priority<br/>
    /// Specifies if time or power duty has priority<br/>
    /// </summary>
    [DataItemAttribute("PRIORITY", "Specifies if time or power duty has priority")]
    public tMIVOMEX_UINT8 priority = new tMIVOMEX_UINT8();

    /// <summary> 
    /// max_off_time<br/>
    /// Maximum time for sleep mode<br/>
    /// </summary>
    [DataItemAttribute("MAX_OFF_TIME", "Maximum time for sleep mode")]
    public tMIVOMEX_UINT32 max_off_time = new tMIVOMEX_UINT32();

    /// <summary> 
    /// max_search_time<br/>
    /// Maximum satellite search time<br/>
    /// </summary>
    [DataItemAttribute("MAX_SEARCH_TIME", "Maximum satellite search time")]
    public tMIVOMEX_UINT32 max_search_time = new tMIVOMEX_UINT32();

    /// <summary> 
    /// time_accuracy_priority<br/>
    /// Time vs accuracy priority setting<br/>
    /// </summary>
    [DataItemAttribute("TIME_ACC_PRIORITY", "Time vs accuracy priority setting")]
    public tMIVOMEX_UINT8 time_accuracy_priority = new tMIVOMEX_UINT8();

    /// <summary> 
    /// reserved<br/>
    /// Reserved<br/>
    /// </summary>
    [DataItemAttribute("Reserved", "")]
    public tMIVOMEX_UINT8 reserved = new tMIVOMEX_UINT8();

    /// <summary>
    /// Every field is created where it is declared, so the constructor has nothing to add;
    /// duty_cycle is the only field built with a constructor argument, 0.2.
    /// </summary>
    public tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ()
    {
    }
    /// <summary>
    /// Reads each field from a fixed offset in the block at native: the one-byte fields at 0 to 5,
    /// the two four-byte fields at 8 and 12, and the last two one-byte fields at 16 and 17.
    /// fullNativeSize is passed unchanged to every field and is not reduced by the field's offset.
    /// </summary>
    public override unsafe void FromNative(IntPtr native, int fullNativeSize)
    {
      IntPtr numFixesPtr = new IntPtr(native.ToPointer());
      this.num_fixes.FromNative(numFixesPtr, fullNativeSize); 
      IntPtr tbfPtr = new IntPtr((byte*)native.ToPointer() + 1);
      this.tbf.FromNative(tbfPtr, fullNativeSize); 
      IntPtr dutyCyclePtr = new IntPtr((byte*)native.ToPointer() + 2);
      this.duty_cycle.FromNative(dutyCyclePtr, fullNativeSize); 
      IntPtr maxHorzErrorPtr = new IntPtr((byte*)native.ToPointer() + 3);
      this.max_horz_error.FromNative(maxHorzErrorPtr, fullNativeSize); 
      IntPtr maxVertErrorPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.max_vert_error.FromNative(maxVertErrorPtr, fullNativeSize); 
      IntPtr priorityPtr = new IntPtr((byte*)native.ToPointer() + 5);
      this.priority.FromNative(priorityPtr, fullNativeSize); 
      // The offset jumps from 5 to 8, so bytes 6 and 7 are neither read here nor written by
      // ToNative. Moving a field or changing its width means updating the matching offset in both
      // methods, and perhaps GetNativeSize as well.
      IntPtr maxOffTimePtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.max_off_time.FromNative(maxOffTimePtr, fullNativeSize); 
      IntPtr maxSearchTimePtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.max_search_time.FromNative(maxSearchTimePtr, fullNativeSize); 
      IntPtr timeAccuracyPriorityPtr = new IntPtr((byte*)native.ToPointer() + 16);
      this.time_accuracy_priority.FromNative(timeAccuracyPriorityPtr, fullNativeSize); 
      // reserved is the last field, at offset 17. Bytes 18 and 19, which GetNativeSize still
      // counts, are never read.
      IntPtr reservedPtr = new IntPtr((byte*)native.ToPointer() + 17);
      this.reserved.FromNative(reservedPtr, fullNativeSize); 
    }

    /// <summary>
    /// Writes to exactly the offsets FromNative reads, so the two methods must be changed together.
    /// The buffer must hold at least GetNativeSize bytes, and bytes 6, 7, 18 and 19 keep whatever
    /// the caller's buffer already held.
    /// </summary>
    public override unsafe void ToNative(IntPtr native)
    {
      IntPtr numFixesPtr = new IntPtr(native.ToPointer());
      this.num_fixes.ToNative(numFixesPtr); 
      IntPtr tbfPtr = new IntPtr((byte*)native.ToPointer() + 1);
      this.tbf.ToNative(tbfPtr); 
      IntPtr dutyCyclePtr = new IntPtr((byte*)native.ToPointer() + 2);
      this.duty_cycle.ToNative(dutyCyclePtr); 
      IntPtr maxHorzErrorPtr = new IntPtr((byte*)native.ToPointer() + 3);
      this.max_horz_error.ToNative(maxHorzErrorPtr); 
      IntPtr maxVertErrorPtr = new IntPtr((byte*)native.ToPointer() + 4);
      this.max_vert_error.ToNative(maxVertErrorPtr); 
      IntPtr priorityPtr = new IntPtr((byte*)native.ToPointer() + 5);
      this.priority.ToNative(priorityPtr); 
      IntPtr maxOffTimePtr = new IntPtr((byte*)native.ToPointer() + 8);
      this.max_off_time.ToNative(maxOffTimePtr); 
      IntPtr maxSearchTimePtr = new IntPtr((byte*)native.ToPointer() + 12);
      this.max_search_time.ToNative(maxSearchTimePtr); 
      IntPtr timeAccuracyPriorityPtr = new IntPtr((byte*)native.ToPointer() + 16);
      this.time_accuracy_priority.ToNative(timeAccuracyPriorityPtr); 
      IntPtr reservedPtr = new IntPtr((byte*)native.ToPointer() + 17);
      this.reserved.ToNative(reservedPtr); 
    }

    /// <summary>
    /// The last field ends at offset 18 (one byte at 17), and 20 is reported, a multiple of 4 like
    /// the offsets of the two four-byte fields. Callers size the buffers for ToNative and
    /// FromNative from this value.
    /// </summary>
    public override int GetNativeSize()
    {
      return 20;
    }

    /// <summary>
    /// Fills the fields from strings, starting at *index. The same index pointer goes to each field
    /// in turn, so the place one field stops is where the next begins. At the first field that
    /// fails it returns false at once: fields read before it keep their new values and later fields
    /// keep their old ones, so a failed load can leave the object mixed.
    /// </summary>
    public override unsafe bool LoadFromStringList(IList<string> strings, int* index)
    {
      if (false == this.num_fixes.LoadFromStringList(strings, index)) return false; 
      if (false == this.tbf.LoadFromStringList(strings, index)) return false; 
      if (false == this.duty_cycle.LoadFromStringList(strings, index)) return false; 
      if (false == this.max_horz_error.LoadFromStringList(strings, index)) return false; 
      if (false == this.max_vert_error.LoadFromStringList(strings, index)) return false; 
      if (false == this.priority.LoadFromStringList(strings, index)) return false; 
      if (false == this.max_off_time.LoadFromStringList(strings, index)) return false; 
      if (false == this.max_search_time.LoadFromStringList(strings, index)) return false; 
      if (false == this.time_accuracy_priority.LoadFromStringList(strings, index)) return false; 
      if (false == this.reserved.LoadFromStringList(strings, index)) return false; 
    return true;
    }

    /// <summary>
    /// Appends each field's strings in the order LoadFromStringList reads them. Swapping tbf and
    /// duty_cycle here alone would make a later load put the saved duty cycle into tbf.
    /// </summary>
    public override void SaveToStringList(IList<string> strings)
    {
      this.num_fixes.SaveToStringList(strings); 
      this.tbf.SaveToStringList(strings); 
      this.duty_cycle.SaveToStringList(strings); 
      this.max_horz_error.SaveToStringList(strings); 
      this.max_vert_error.SaveToStringList(strings); 
      this.priority.SaveToStringList(strings); 
      this.max_off_time.SaveToStringList(strings); 
      this.max_search_time.SaveToStringList(strings); 
      this.time_accuracy_priority.SaveToStringList(strings); 
      this.reserved.SaveToStringList(strings); 
    }

    /// <summary>
    /// Two requests are equal only when all ten fields match by their own Equals. The fields are
    /// checked in declaration order, and the check stops at the first mismatch.
    /// </summary>
    public override bool Equals(object obj)
    {
      tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ other = obj as tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ;
      // as gives null both for a null argument and for an object of another type, so both cases
      // return false here; an instance of a subclass passes the cast.
      if (other == null)
      {
        return false;
      }
      if (!this.num_fixes.Equals(other.num_fixes)) return false;
      if (!this.tbf.Equals(other.tbf)) return false;
      if (!this.duty_cycle.Equals(other.duty_cycle)) return false;
      if (!this.max_horz_error.Equals(other.max_horz_error)) return false;
      if (!this.max_vert_error.Equals(other.max_vert_error)) return false;
      if (!this.priority.Equals(other.priority)) return false;
      if (!this.max_off_time.Equals(other.max_off_time)) return false;
      if (!this.max_search_time.Equals(other.max_search_time)) return false;
      if (!this.time_accuracy_priority.Equals(other.time_accuracy_priority)) return false;
      if (!this.reserved.Equals(other.reserved)) return false;
      return true;
    }

    /// <summary>
    /// Builds a new list on each call. It holds references to the field objects themselves, in
    /// declaration order, so changing an item from the list changes this request.
    /// </summary>
    public override IList<BaseDataItem> GetChildItems()
    {
      List<BaseDataItem> items = new List<BaseDataItem>();
      items.Add(this.num_fixes);
      items.Add(this.tbf);
      items.Add(this.duty_cycle);
      items.Add(this.max_horz_error);
      items.Add(this.max_vert_error);
      items.Add(this.priority);
      items.Add(this.max_off_time);
      items.Add(this.max_search_time);
      items.Add(this.time_accuracy_priority);
      items.Add(this.reserved);
      return items;
    }
    /// <summary>
    /// Reads the fields from the stream one after another in declaration order. Unlike FromNative
    /// it uses no offsets, so this method skips no bytes itself. Like LoadFromStringList, it
    /// returns false at the first failing field, and fields read before it are already updated.
    /// </summary>
    public override bool LoadFromBinary(BinaryReaderWriter stream)
    {
      if (false == this.num_fixes.LoadFromBinary(stream)) return false;
      if (false == this.tbf.LoadFromBinary(stream)) return false;
      if (false == this.duty_cycle.LoadFromBinary(stream)) return false;
      if (false == this.max_horz_error.LoadFromBinary(stream)) return false;
      if (false == this.max_vert_error.LoadFromBinary(stream)) return false;
      if (false == this.priority.LoadFromBinary(stream)) return false;
      if (false == this.max_off_time.LoadFromBinary(stream)) return false;
      if (false == this.max_search_time.LoadFromBinary(stream)) return false;
      if (false == this.time_accuracy_priority.LoadFromBinary(stream)) return false;
      if (false == this.reserved.LoadFromBinary(stream)) return false;
      return true;
    }

    /// <summary>
    /// Writes the fields in the order LoadFromBinary reads them. This method writes nothing for
    /// native bytes 6, 7, 18 and 19.
    /// </summary>
    public override void SaveToBinary(BinaryReaderWriter stream)
    {
      this.num_fixes.SaveToBinary(stream);
      this.tbf.SaveToBinary(stream);
      this.duty_cycle.SaveToBinary(stream);
      this.max_horz_error.SaveToBinary(stream);
      this.max_vert_error.SaveToBinary(stream);
      this.priority.SaveToBinary(stream);
      this.max_off_time.SaveToBinary(stream);
      this.max_search_time.SaveToBinary(stream);
      this.time_accuracy_priority.SaveToBinary(stream);
      this.reserved.SaveToBinary(stream);
    }
  }
}
